namespace Dorneno.Kcs.Reports.Native
{
    using Telerik.Reporting;

    /// <summary>
    /// Class LocationMonthlyReport.
    /// Implements the <see cref="Telerik.Reporting.Report" />
    /// </summary>
    /// <seealso cref="Telerik.Reporting.Report" />
    public partial class LocationMonthlyReport
        : Report
    {
        /// <summary>
        /// Initializes the component part5.
        /// </summary>
        private void InitializePhoneSectionAndEmailHandlingTime()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocationMonthlyReport));
            Telerik.Reporting.TableGroup group6 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.Grouping grouping5 = new Telerik.Reporting.Grouping("= Fields.Period");
            Telerik.Reporting.GraphGroup graphGroup2 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphTitle graphTitle1 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.CategoryScale categoryScale2 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.GraphGroup graphGroup4 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.NumericalScale numericalScale2 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.TableGroup group1 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group2 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group3 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group7 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.Grouping grouping6 = new Telerik.Reporting.Grouping("= Fields.Location");
            Telerik.Reporting.Sorting sorting1 = new Telerik.Reporting.Sorting("= Fields.Location", Telerik.Reporting.SortDirection.Asc);
            Telerik.Reporting.GraphTitle graphTitle2 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.TableGroup group8 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group9 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.GraphGroup graphGroup6 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphTitle graphTitle3 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.CategoryScale categoryScale4 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale5 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.GraphGroup graphGroup8 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.TableGroup group10 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group11 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group13 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group15 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group16 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group17 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.GraphGroup graphGroup12 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphTitle graphTitle5 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.CategoryScale categoryScale5 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale6 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.GraphGroup graphGroup14 = new Telerik.Reporting.GraphGroup();
            // 
            // grphHandlingTimePhone1
            // 
            graphGroup2.Groupings.Add(grouping5);
            graphGroup2.Name = "graphGroup2";
            this.grphHandlingTimePhone1.CategoryGroups.Add(graphGroup2);
            this.grphHandlingTimePhone1.CoordinateSystems.Add(this.cartesianCoordinateSystem14);
            this.grphHandlingTimePhone1.DataSource = null;
            this.grphHandlingTimePhone1.Legend.Position = Telerik.Reporting.GraphItemPosition.BottomCenter;
            this.grphHandlingTimePhone1.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphHandlingTimePhone1.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphHandlingTimePhone1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.21166665852069855D), Telerik.Reporting.Drawing.Unit.Cm(12.19200325012207D));
            this.grphHandlingTimePhone1.Name = "grphHandlingTimePhone1";
            this.grphHandlingTimePhone1.NoDataMessage = "";
            this.grphHandlingTimePhone1.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.grphHandlingTimePhone1.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphHandlingTimePhone1.NoDataStyle.Font.Name = "Century Gothic";
            this.grphHandlingTimePhone1.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphHandlingTimePhone1.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphHandlingTimePhone1.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphHandlingTimePhone1.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphHandlingTimePhone1.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphHandlingTimePhone1.Series.Add(this.barSeries4);
            this.grphHandlingTimePhone1.SeriesGroups.Add(graphGroup4);
            this.grphHandlingTimePhone1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(18.98659896850586D), Telerik.Reporting.Drawing.Unit.Cm(8.381994247436523D));
            this.grphHandlingTimePhone1.Style.Font.Name = "Century Gothic";
            this.grphHandlingTimePhone1.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.grphHandlingTimePhone1.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimePhone1.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimePhone1.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimePhone1.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            graphTitle1.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphTitle1.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle1.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle1.Text = "Average call duration";
            this.grphHandlingTimePhone1.Titles.Add(graphTitle1);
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
            this.graphAxis77.Name = "GraphAxis1";
            this.graphAxis77.Scale = categoryScale2;
            // 
            // graphAxis78
            // 
            this.graphAxis78.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis78.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis78.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis78.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis78.MinorGridLineStyle.Visible = false;
            this.graphAxis78.Name = "GraphAxis2";
            this.graphAxis78.Scale = numericalScale2;
            // 
            // barSeries4
            // 
            this.barSeries4.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked;
            this.barSeries4.CategoryGroup = graphGroup2;
            this.barSeries4.CoordinateSystem = this.cartesianCoordinateSystem14;
            this.barSeries4.LegendItem.Value = "= Fields.Location";
            graphGroup4.Groupings.Add(grouping6);
            graphGroup4.Name = "graphGroup3";
            graphGroup4.Sortings.Add(sorting1);
            this.barSeries4.SeriesGroup = graphGroup4;
            this.barSeries4.Y = "= (Fields.DoubleValue)";
            // 
            // shape4
            // 
            this.shape4.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7619996666908264D));
            this.shape4.Name = "shape4";
            this.shape4.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape4.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape4.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape4.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // txtHandlingTimePhoneTitle
            // 
            this.txtHandlingTimePhoneTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.099999748170375824D));
            this.txtHandlingTimePhoneTitle.Name = "txtHandlingTimePhoneTitle";
            this.txtHandlingTimePhoneTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtHandlingTimePhoneTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtHandlingTimePhoneTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtHandlingTimePhoneTitle.Style.Font.Strikeout = false;
            this.txtHandlingTimePhoneTitle.Style.Font.Underline = false;
            this.txtHandlingTimePhoneTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtHandlingTimePhoneTitle.Value = "Contacts handling time [Phone channel]";
            // 
            // txtHandlingTimePhoneDescription
            // 
            this.txtHandlingTimePhoneDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(1.0001246929168701D));
            this.txtHandlingTimePhoneDescription.Name = "txtHandlingTimePhoneDescription";
            this.txtHandlingTimePhoneDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtHandlingTimePhoneDescription.Style.Font.Name = "Century Gothic";
            this.txtHandlingTimePhoneDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtHandlingTimePhoneDescription.Value = resources.GetString("txtHandlingTimePhoneDescription.Value");
            // 
            // tblHandlingTimePhone
            // 
            this.tblHandlingTimePhone.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.356196403503418D)));
            this.tblHandlingTimePhone.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.353851795196533D)));
            this.tblHandlingTimePhone.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.353851795196533D)));
            this.tblHandlingTimePhone.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.171058654785156D)));
            this.tblHandlingTimePhone.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826257109642029D)));
            this.tblHandlingTimePhone.Body.SetCellContent(0, 0, this.textBox20);
            this.tblHandlingTimePhone.Body.SetCellContent(0, 3, this.textBox23);
            this.tblHandlingTimePhone.Body.SetCellContent(0, 2, this.textBox25);
            this.tblHandlingTimePhone.Body.SetCellContent(0, 1, this.textBox26);
            group6.ReportItem = this.textBox38;
            group.Name = "group3";
            group.ReportItem = this.textBox39;
            group7.Name = "group2";
            group7.ReportItem = this.textBox40;
            group1.ReportItem = this.textBox43;
            this.tblHandlingTimePhone.ColumnGroups.Add(group6);
            this.tblHandlingTimePhone.ColumnGroups.Add(group);
            this.tblHandlingTimePhone.ColumnGroups.Add(group7);
            this.tblHandlingTimePhone.ColumnGroups.Add(group1);
            this.tblHandlingTimePhone.DataSource = null;
            this.tblHandlingTimePhone.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox20,
            this.textBox23,
            this.textBox25,
            this.textBox26,
            this.textBox38,
            this.textBox39,
            this.textBox40,
            this.textBox43});
            this.tblHandlingTimePhone.KeepTogether = false;
            this.tblHandlingTimePhone.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.29104167222976685D), Telerik.Reporting.Drawing.Unit.Cm(2.2860004901885986D));
            this.tblHandlingTimePhone.Name = "tblHandlingTimePhone";
            this.tblHandlingTimePhone.NoDataMessage = "";
            this.tblHandlingTimePhone.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblHandlingTimePhone.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblHandlingTimePhone.NoDataStyle.Font.Name = "Century Gothic";
            this.tblHandlingTimePhone.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblHandlingTimePhone.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblHandlingTimePhone.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            group8.Name = "group1";
            group9.ChildGroups.Add(group8);
            group9.Groupings.Add(new Telerik.Reporting.Grouping(null));
            group9.Name = "Detail";
            this.tblHandlingTimePhone.RowGroups.Add(group9);
            this.tblHandlingTimePhone.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(17.23495864868164D), Telerik.Reporting.Drawing.Unit.Cm(1.4446262121200562D));
            this.tblHandlingTimePhone.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblHandlingTimePhone.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblHandlingTimePhone.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblHandlingTimePhone.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblHandlingTimePhone.Style.Font.Name = "Century Gothic";
            this.tblHandlingTimePhone.StyleName = "Normal.TableNormal";
            // 
            // textBox20
            // 
            this.textBox20.Name = "textBox20";
            this.textBox20.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.356196880340576D), Telerik.Reporting.Drawing.Unit.Cm(0.6826255917549133D));
            this.textBox20.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox20.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox20.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox20.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox20.Style.Font.Name = "Century Gothic";
            this.textBox20.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox20.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox20.StyleName = "Normal.TableBody";
            this.textBox20.Value = "= Fields.Location";
            // 
            // textBox23
            // 
            this.textBox23.Name = "textBox23";
            this.textBox23.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.171058654785156D), Telerik.Reporting.Drawing.Unit.Cm(0.6826255917549133D));
            this.textBox23.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox23.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox23.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox23.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox23.Style.Font.Name = "Century Gothic";
            this.textBox23.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox23.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox23.StyleName = "Normal.TableBody";
            this.textBox23.Value = "= Fields.Total";
            // 
            // textBox25
            // 
            this.textBox25.Name = "textBox25";
            this.textBox25.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.353851318359375D), Telerik.Reporting.Drawing.Unit.Cm(0.6826255917549133D));
            this.textBox25.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox25.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox25.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox25.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox25.Style.Font.Name = "Century Gothic";
            this.textBox25.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox25.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox25.StyleName = "Normal.TableBody";
            this.textBox25.Value = "= Fields.Total2";
            // 
            // textBox26
            // 
            this.textBox26.Name = "textBox26";
            this.textBox26.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.353851318359375D), Telerik.Reporting.Drawing.Unit.Cm(0.6826255917549133D));
            this.textBox26.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox26.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox26.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox26.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox26.Style.Font.Name = "Century Gothic";
            this.textBox26.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox26.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox26.StyleName = "Normal.TableBody";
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
            this.panelPhoneMetric.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(8.300003051757812D));
            this.panelPhoneMetric.Name = "panelPhoneMetric";
            this.panelPhoneMetric.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(11.429999351501465D));
            // 
            // txtPhoneMetricDescription
            // 
            this.txtPhoneMetricDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(0.9789583086967468D));
            this.txtPhoneMetricDescription.Name = "txtPhoneMetricDescription";
            this.txtPhoneMetricDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtPhoneMetricDescription.Style.Font.Name = "Century Gothic";
            this.txtPhoneMetricDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtPhoneMetricDescription.Value = "Phone description";
            // 
            // txtPhoneMetricTitle
            // 
            this.txtPhoneMetricTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.083333335816860199D));
            this.txtPhoneMetricTitle.Name = "txtPhoneMetricTitle";
            this.txtPhoneMetricTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtPhoneMetricTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtPhoneMetricTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtPhoneMetricTitle.Style.Font.Strikeout = false;
            this.txtPhoneMetricTitle.Style.Font.Underline = false;
            this.txtPhoneMetricTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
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
            this.grphPhoneMetric.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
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
            this.grphPhoneMetric.Style.Visible = false;
            graphTitle2.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphTitle2.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle2.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle2.Style.Visible = false;
            graphTitle2.Text = "graph2";
            this.grphPhoneMetric.Titles.Add(graphTitle2);
            // 
            // tblPhoneMetric
            // 
            this.tblPhoneMetric.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(6.339415073394775D)));
            this.tblPhoneMetric.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6349999904632568D)));
            this.tblPhoneMetric.Body.SetCellContent(0, 0, this.textBox84);
            group3.Name = "tableGroup2";
            this.tblPhoneMetric.ColumnGroups.Add(group3);
            this.tblPhoneMetric.ColumnHeadersPrintOnEveryPage = true;
            this.tblPhoneMetric.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox84});
            this.tblPhoneMetric.KeepTogether = false;
            this.tblPhoneMetric.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.29459118843078613D), Telerik.Reporting.Drawing.Unit.Cm(2.2859973907470703D));
            this.tblPhoneMetric.Name = "tblPhoneMetric";
            this.tblPhoneMetric.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblPhoneMetric.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblPhoneMetric.NoDataStyle.Font.Name = "Century Gothic";
            this.tblPhoneMetric.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblPhoneMetric.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblPhoneMetric.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            group10.Groupings.Add(new Telerik.Reporting.Grouping(null));
            group10.Name = "detailTableGroup";
            this.tblPhoneMetric.RowGroups.Add(group10);
            this.tblPhoneMetric.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(6.339415073394775D), Telerik.Reporting.Drawing.Unit.Cm(0.6349999904632568D));
            this.tblPhoneMetric.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblPhoneMetric.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblPhoneMetric.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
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
            this.panelEmail.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(29D));
            this.panelEmail.Name = "panelEmail";
            this.panelEmail.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(31.496002197265625D));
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
            this.panelHandlingTimeEmail.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(0D));
            this.panelHandlingTimeEmail.Name = "panelHandlingTimeEmail";
            this.panelHandlingTimeEmail.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(19.812000274658203D));
            // 
            // txtTotalEmailContacts
            // 
            this.txtTotalEmailContacts.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(3.809999465942383D));
            this.txtTotalEmailContacts.Name = "txtTotalEmailContacts";
            this.txtTotalEmailContacts.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.381875038146973D), Telerik.Reporting.Drawing.Unit.Cm(0.5080015659332275D));
            this.txtTotalEmailContacts.Style.Font.Name = "Century Gothic";
            this.txtTotalEmailContacts.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            this.txtTotalEmailContacts.Value = resources.GetString("txtTotalEmailContacts.Value");
            // 
            // grphHandlingTimeEmail
            // 
            graphGroup6.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Location"));
            graphGroup6.Name = "ctgGrpEmailChannel";
            this.grphHandlingTimeEmail.CategoryGroups.Add(graphGroup6);
            this.grphHandlingTimeEmail.CoordinateSystems.Add(this.cartesianCoordinateSystem5);
            this.grphHandlingTimeEmail.DataSource = null;
            this.grphHandlingTimeEmail.Legend.Position = Telerik.Reporting.GraphItemPosition.BottomCenter;
            this.grphHandlingTimeEmail.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphHandlingTimeEmail.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphHandlingTimeEmail.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.35444217920303345D), Telerik.Reporting.Drawing.Unit.Cm(4.572000980377197D));
            this.grphHandlingTimeEmail.Name = "grphHandlingTimeEmail";
            this.grphHandlingTimeEmail.NoDataMessage = "";
            this.grphHandlingTimeEmail.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.grphHandlingTimeEmail.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphHandlingTimeEmail.NoDataStyle.Font.Name = "Century Gothic";
            this.grphHandlingTimeEmail.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphHandlingTimeEmail.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphHandlingTimeEmail.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphHandlingTimeEmail.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphHandlingTimeEmail.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphHandlingTimeEmail.Series.Add(this.barSeries5);
            this.grphHandlingTimeEmail.SeriesGroups.Add(graphGroup8);
            this.grphHandlingTimeEmail.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(18.95839500427246D), Telerik.Reporting.Drawing.Unit.Cm(7.112001419067383D));
            this.grphHandlingTimeEmail.Style.Font.Name = "Century Gothic";
            this.grphHandlingTimeEmail.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.grphHandlingTimeEmail.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeEmail.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeEmail.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeEmail.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            graphTitle3.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphTitle3.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle3.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle3.Style.Visible = false;
            graphTitle3.Text = "graph2";
            this.grphHandlingTimeEmail.Titles.Add(graphTitle3);
            // 
            // cartesianCoordinateSystem5
            // 
            this.cartesianCoordinateSystem5.Name = "cartesianCoordinateSystem5";
            this.cartesianCoordinateSystem5.XAxis = this.graphAxis79;
            this.cartesianCoordinateSystem5.YAxis = this.graphAxis80;
            // 
            // GraphAxis1
            // 
            this.graphAxis79.LabelAngle = 315;
            this.graphAxis79.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis79.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis79.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis79.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis79.MinorGridLineStyle.Visible = false;
            this.graphAxis79.Name = "GraphAxis1";
            this.graphAxis79.Scale = categoryScale4;
            // 
            // GraphAxis2
            // 
            this.graphAxis80.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis80.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis80.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis80.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis80.MinorGridLineStyle.Visible = false;
            this.graphAxis80.Name = "GraphAxis2";
            this.graphAxis80.Scale = numericalScale5;
            // 
            // barSeries5
            // 
            this.barSeries5.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked;
            this.barSeries5.CategoryGroup = graphGroup6;
            this.barSeries5.CoordinateSystem = this.cartesianCoordinateSystem5;
            this.barSeries5.LegendItem.Value = "= Fields.Period";
            graphGroup8.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            graphGroup8.Name = "srsGrpEmailChannel";
            graphGroup8.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Period", Telerik.Reporting.SortDirection.Asc));
            this.barSeries5.SeriesGroup = graphGroup8;
            this.barSeries5.Y = "= (Fields.Value)";
            // 
            // grphHandlingTimeEmail1
            // 
            graphGroup12.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            graphGroup12.Name = "graphGroup4";
            this.grphHandlingTimeEmail1.CategoryGroups.Add(graphGroup12);
            this.grphHandlingTimeEmail1.CoordinateSystems.Add(this.cartesianCoordinateSystem15);
            this.grphHandlingTimeEmail1.DataSource = null;
            this.grphHandlingTimeEmail1.Legend.Position = Telerik.Reporting.GraphItemPosition.BottomCenter;
            this.grphHandlingTimeEmail1.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphHandlingTimeEmail1.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphHandlingTimeEmail1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(11.93799877166748D));
            this.grphHandlingTimeEmail1.Name = "grphHandlingTimeEmail1";
            this.grphHandlingTimeEmail1.NoDataMessage = "";
            this.grphHandlingTimeEmail1.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.grphHandlingTimeEmail1.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphHandlingTimeEmail1.NoDataStyle.Font.Name = "Century Gothic";
            this.grphHandlingTimeEmail1.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphHandlingTimeEmail1.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphHandlingTimeEmail1.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphHandlingTimeEmail1.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphHandlingTimeEmail1.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphHandlingTimeEmail1.Series.Add(this.barSeries6);
            this.grphHandlingTimeEmail1.SeriesGroups.Add(graphGroup14);
            this.grphHandlingTimeEmail1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(18.989999771118164D), Telerik.Reporting.Drawing.Unit.Cm(7.619999885559082D));
            this.grphHandlingTimeEmail1.Style.Font.Name = "Century Gothic";
            this.grphHandlingTimeEmail1.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.grphHandlingTimeEmail1.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeEmail1.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeEmail1.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeEmail1.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            graphTitle5.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphTitle5.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle5.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle5.Text = "Average handling time";
            this.grphHandlingTimeEmail1.Titles.Add(graphTitle5);
            // 
            // cartesianCoordinateSystem15
            // 
            this.cartesianCoordinateSystem15.Name = "cartesianCoordinateSystem15";
            this.cartesianCoordinateSystem15.XAxis = this.graphAxis81;
            this.cartesianCoordinateSystem15.YAxis = this.graphAxis82;
            // 
            // GraphAxis1
            // 
            this.graphAxis81.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis81.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis81.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis81.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis81.MinorGridLineStyle.Visible = false;
            this.graphAxis81.Name = "GraphAxis1";
            this.graphAxis81.Scale = categoryScale5;
            // 
            // GraphAxis2
            // 
            this.graphAxis82.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis82.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis82.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis82.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis82.MinorGridLineStyle.Visible = false;
            this.graphAxis82.Name = "GraphAxis2";
            this.graphAxis82.Scale = numericalScale6;
            // 
            // barSeries6
            // 
            this.barSeries6.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked;
            this.barSeries6.CategoryGroup = graphGroup12;
            this.barSeries6.CoordinateSystem = this.cartesianCoordinateSystem15;
            this.barSeries6.LegendItem.Value = "= Fields.Location";
            graphGroup14.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Location"));
            graphGroup14.Name = "graphGroup5";
            graphGroup14.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Location", Telerik.Reporting.SortDirection.Asc));
            this.barSeries6.SeriesGroup = graphGroup14;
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
            this.txtHandlingTimeEmailTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.09166717529296875D));
            this.txtHandlingTimeEmailTitle.Name = "txtHandlingTimeEmailTitle";
            this.txtHandlingTimeEmailTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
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
            this.txtHandlingTimeEmailDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtHandlingTimeEmailDescription.Style.Font.Name = "Century Gothic";
            this.txtHandlingTimeEmailDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtHandlingTimeEmailDescription.Value = resources.GetString("txtHandlingTimeEmailDescription.Value");
            // 
            // tblHandlingTimeEmail
            // 
            this.tblHandlingTimeEmail.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.356196403503418D)));
            this.tblHandlingTimeEmail.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.353851795196533D)));
            this.tblHandlingTimeEmail.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.353851795196533D)));
            this.tblHandlingTimeEmail.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.171058654785156D)));
            this.tblHandlingTimeEmail.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826257109642029D)));
            this.tblHandlingTimeEmail.Body.SetCellContent(0, 0, this.textBox24);
            this.tblHandlingTimeEmail.Body.SetCellContent(0, 3, this.textBox42);
            this.tblHandlingTimeEmail.Body.SetCellContent(0, 2, this.textBox44);
            this.tblHandlingTimeEmail.Body.SetCellContent(0, 1, this.textBox45);
            group11.ReportItem = this.textBox47;
            group2.Name = "group3";
            group2.ReportItem = this.textBox48;
            group13.Name = "group2";
            group13.ReportItem = this.textBox49;
            group15.ReportItem = this.textBox50;
            this.tblHandlingTimeEmail.ColumnGroups.Add(group11);
            this.tblHandlingTimeEmail.ColumnGroups.Add(group2);
            this.tblHandlingTimeEmail.ColumnGroups.Add(group13);
            this.tblHandlingTimeEmail.ColumnGroups.Add(group15);
            this.tblHandlingTimeEmail.DataSource = null;
            this.tblHandlingTimeEmail.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox24,
            this.textBox42,
            this.textBox44,
            this.textBox45,
            this.textBox47,
            this.textBox48,
            this.textBox49,
            this.textBox50});
            this.tblHandlingTimeEmail.KeepTogether = false;
            this.tblHandlingTimeEmail.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2539999485015869D), Telerik.Reporting.Drawing.Unit.Cm(2.2859973907470703D));
            this.tblHandlingTimeEmail.Name = "tblHandlingTimeEmail";
            this.tblHandlingTimeEmail.NoDataMessage = "";
            this.tblHandlingTimeEmail.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblHandlingTimeEmail.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblHandlingTimeEmail.NoDataStyle.Font.Name = "Century Gothic";
            this.tblHandlingTimeEmail.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblHandlingTimeEmail.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblHandlingTimeEmail.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            group16.Name = "group1";
            group17.ChildGroups.Add(group16);
            group17.Groupings.Add(new Telerik.Reporting.Grouping(null));
            group17.Name = "Detail";
            this.tblHandlingTimeEmail.RowGroups.Add(group17);
            this.tblHandlingTimeEmail.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(17.23495864868164D), Telerik.Reporting.Drawing.Unit.Cm(1.4446262121200562D));
            this.tblHandlingTimeEmail.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
        }
    }
}
