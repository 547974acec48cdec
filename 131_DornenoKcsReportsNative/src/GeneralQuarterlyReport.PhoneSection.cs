namespace Dorneno.Kcs.Reports.Native
{
    public partial class GeneralQuarterlyReport : Telerik.Reporting.Report
    {

        #region Component Designer generated code

        /// <summary>
        /// Required method for telerik Reporting designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializePhoneSection()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralQuarterlyReport));
            Telerik.Reporting.GraphGroup graphGroup7 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphTitle graphTitle2 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.NumericalScale numericalScale1 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale1 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.GraphGroup graphGroup8 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphGroup graphGroup10 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphTitle graphTitle3 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.CategoryScale categoryScale2 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale2 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.GraphGroup graphGroup15 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.TableGroup tableGroup24 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup25 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup26 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup27 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup28 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup29 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup30 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup31 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.GraphGroup graphGroup18 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphTitle graphTitle5 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.NumericalScale numericalScale5 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale5 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.GraphGroup graphGroup19 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.TableGroup tableGroup32 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup34 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup35 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup36 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup37 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup38 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup39 = new Telerik.Reporting.TableGroup();
            this.textBox18.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox18.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox18.StyleName = "Normal.TableBody";
            this.textBox18.Value = "= Fields.ContactType";
            // 
            // textBox19
            // 
            this.textBox19.Name = "textBox19";
            this.textBox19.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.975764274597168D), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D));
            this.textBox19.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox19.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox19.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox19.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox19.Style.Font.Name = "Century Gothic";
            this.textBox19.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox19.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox19.StyleName = "Normal.TableBody";
            this.textBox19.Value = "= Fields.Total";
            // 
            // txtTotalContactHistories_Type
            // 
            this.txtTotalContactHistories_Type.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(3.809999942779541D));
            this.txtTotalContactHistories_Type.Name = "txtTotalContactHistories_Type";
            this.txtTotalContactHistories_Type.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(8.143875122070312D), Telerik.Reporting.Drawing.Unit.Cm(0.5080015659332275D));
            this.txtTotalContactHistories_Type.Style.Font.Name = "Century Gothic";
            this.txtTotalContactHistories_Type.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtTotalContactHistories_Type.Value = resources.GetString("txtTotalContactHistories_Type.Value");
            // 
            // panelPhone
            // 
            this.panelPhone.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.panelHandlingTimePhone,
            this.panelPhoneMetric});
            this.panelPhone.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(8.40000057220459D));
            this.panelPhone.Name = "panelPhone";
            this.panelPhone.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.621402740478516D), Telerik.Reporting.Drawing.Unit.Cm(24.163997650146484D));
            // 
            // panelHandlingTimePhone
            // 
            this.panelHandlingTimePhone.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtTotalPhoneContacts,
            this.grphHandlingTimePhone,
            this.grphHandlingTimePhone1,
            this.tblHandlingTimePhone,
            this.shape4,
            this.txtHandlingTimePhoneTitle,
            this.txtHandlingTimePhoneDescription});
            this.panelHandlingTimePhone.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(0D));
            this.panelHandlingTimePhone.Name = "panelHandlingTimePhone";
            this.panelHandlingTimePhone.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(12.363995552062988D));
            // 
            // txtTotalPhoneContacts
            // 
            this.txtTotalPhoneContacts.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(4.069291114807129D));
            this.txtTotalPhoneContacts.Name = "txtTotalPhoneContacts";
            this.txtTotalPhoneContacts.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.381875038146973D), Telerik.Reporting.Drawing.Unit.Cm(0.5080015659332275D));
            this.txtTotalPhoneContacts.Style.Font.Name = "Century Gothic";
            this.txtTotalPhoneContacts.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtTotalPhoneContacts.Value = resources.GetString("txtTotalPhoneContacts.Value");
            // 
            // grphHandlingTimePhone
            // 
            this.grphHandlingTimePhone.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerHandlingTimeNormForPhone"));
            graphGroup7.Name = "ctgGrpPhoneChannel";
            this.grphHandlingTimePhone.CategoryGroups.Add(graphGroup7);
            this.grphHandlingTimePhone.CoordinateSystems.Add(this.polarCoordinateSystem3);
            this.grphHandlingTimePhone.DataSource = null;
            this.grphHandlingTimePhone.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphHandlingTimePhone.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphHandlingTimePhone.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(10.237506866455078D), Telerik.Reporting.Drawing.Unit.Cm(2.2965831756591797D));
            this.grphHandlingTimePhone.Name = "grphHandlingTimePhone";
            this.grphHandlingTimePhone.NoDataMessage = "";
            this.grphHandlingTimePhone.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.grphHandlingTimePhone.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphHandlingTimePhone.NoDataStyle.Font.Name = "Century Gothic";
            this.grphHandlingTimePhone.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphHandlingTimePhone.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphHandlingTimePhone.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphHandlingTimePhone.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphHandlingTimePhone.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphHandlingTimePhone.Series.Add(this.barSeries4);
            this.grphHandlingTimePhone.SeriesGroups.Add(graphGroup8);
            this.grphHandlingTimePhone.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(8.875899314880371D), Telerik.Reporting.Drawing.Unit.Cm(3.9701218605041504D));
            this.grphHandlingTimePhone.Style.Font.Name = "Century Gothic";
            this.grphHandlingTimePhone.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.grphHandlingTimePhone.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimePhone.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimePhone.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimePhone.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            graphTitle2.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphTitle2.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle2.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle2.Style.Visible = false;
            graphTitle2.Text = "graph2";
            this.grphHandlingTimePhone.Titles.Add(graphTitle2);
            this.polarCoordinateSystem3.AngularAxis = this.graphAxis48;
            this.polarCoordinateSystem3.Name = "polarCoordinateSystem3";
            this.polarCoordinateSystem3.RadialAxis = this.graphAxis47;
            this.graphAxis48.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis48.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis48.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis48.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis48.MinorGridLineStyle.Visible = false;
            this.graphAxis48.Name = "GraphAxis2";
            this.graphAxis48.Scale = numericalScale1;
            this.graphAxis48.Style.Visible = false;
            this.graphAxis47.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis47.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis47.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis47.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis47.MinorGridLineStyle.Visible = false;
            this.graphAxis47.Name = "GraphAxis1";
            categoryScale1.SpacingSlotCount = 0D;
            this.graphAxis47.Scale = categoryScale1;
            this.graphAxis47.Style.Visible = false;
            this.barSeries4.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked100;
            this.barSeries4.CategoryGroup = graphGroup7;
            this.barSeries4.CoordinateSystem = this.polarCoordinateSystem3;
            this.barSeries4.DataPointLabel = "= Fields.Value";
            this.barSeries4.LegendItem.Value = "= Fields.Period";
            graphGroup8.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            graphGroup8.Name = "srsGrpPhoneChannel";
            this.barSeries4.SeriesGroup = graphGroup8;
            this.barSeries4.X = "= Fields.Value";
            // 
            // grphHandlingTimePhone1
            // 
            this.grphHandlingTimePhone1.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerHandlingTimeForPhone"));
            graphGroup10.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            graphGroup10.Name = "periodGroup2";
            this.grphHandlingTimePhone1.CategoryGroups.Add(graphGroup10);
            this.grphHandlingTimePhone1.CoordinateSystems.Add(this.cartesianCoordinateSystem5);
            this.grphHandlingTimePhone1.DataSource = null;
            this.grphHandlingTimePhone1.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphHandlingTimePhone1.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphHandlingTimePhone1.Legend.Style.Visible = false;
            this.grphHandlingTimePhone1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.30152809619903564D), Telerik.Reporting.Drawing.Unit.Cm(6.663998603820801D));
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
            this.grphHandlingTimePhone1.Series.Add(this.barSeries5);
            this.grphHandlingTimePhone1.SeriesGroups.Add(graphGroup15);
            this.grphHandlingTimePhone1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(18.98659896850586D), Telerik.Reporting.Drawing.Unit.Cm(5.3574137687683105D));
            this.grphHandlingTimePhone1.Style.Font.Name = "Century Gothic";
            this.grphHandlingTimePhone1.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimePhone1.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimePhone1.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimePhone1.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            graphTitle3.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphTitle3.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle3.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle3.Text = "Average call duration";
            this.grphHandlingTimePhone1.Titles.Add(graphTitle3);
            this.cartesianCoordinateSystem5.Name = "cartesianCoordinateSystem5";
            this.cartesianCoordinateSystem5.XAxis = this.graphAxis20;
            this.cartesianCoordinateSystem5.YAxis = this.graphAxis19;
            this.graphAxis20.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis20.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis20.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis20.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis20.MinorGridLineStyle.Visible = false;
            this.graphAxis20.Name = "graphAxis20";
            this.graphAxis20.Scale = categoryScale2;
            this.graphAxis20.Style.Font.Name = "Century Gothic";
            this.graphAxis19.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis19.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis19.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis19.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis19.MinorGridLineStyle.Visible = false;
            this.graphAxis19.Name = "graphAxis19";
            this.graphAxis19.Scale = numericalScale2;
            this.graphAxis19.Title = "Minutes";
            this.graphAxis19.TitleStyle.Font.Name = "Century Gothic";
            this.graphAxis19.TitleStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.barSeries5.CategoryGroup = graphGroup10;
            this.barSeries5.CoordinateSystem = this.cartesianCoordinateSystem5;
            this.barSeries5.DataPointLabel = "= (Fields.DoubleValue)";
            this.barSeries5.DataPointLabelStyle.Visible = false;
            this.barSeries5.DataPointStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.barSeries5.DataPointStyle.Visible = true;
            this.barSeries5.LegendItem.Value = "= Fields.Period";
            this.barSeries5.Name = "barSeries5";
            graphGroup15.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            graphGroup15.Name = "periodGroup3";
            this.barSeries5.SeriesGroup = graphGroup15;
            this.barSeries5.Y = "= (Fields.DoubleValue)";
            // 
            // tblHandlingTimePhone
            // 
            this.tblHandlingTimePhone.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerHandlingTimeNormTableDataForPhone"));
            this.tblHandlingTimePhone.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.762524127960205D)));
            this.tblHandlingTimePhone.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.3044931888580322D)));
            this.tblHandlingTimePhone.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.6061489582061768D)));
            this.tblHandlingTimePhone.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826257705688477D)));
            this.tblHandlingTimePhone.Body.SetCellContent(0, 0, this.textBox20);
            this.tblHandlingTimePhone.Body.SetCellContent(0, 1, this.textBox23);
            this.tblHandlingTimePhone.Body.SetCellContent(0, 2, this.textBox26);
            tableGroup24.ReportItem = this.textBox24;
            tableGroup25.ReportItem = this.textBox25;
            tableGroup26.Name = "group2";
            tableGroup26.ReportItem = this.textBox17;
            this.tblHandlingTimePhone.ColumnGroups.Add(tableGroup24);
            this.tblHandlingTimePhone.ColumnGroups.Add(tableGroup25);
            this.tblHandlingTimePhone.ColumnGroups.Add(tableGroup26);
            this.tblHandlingTimePhone.DataSource = null;
            this.tblHandlingTimePhone.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox20,
            this.textBox23,
            this.textBox26,
            this.textBox24,
            this.textBox25,
            this.textBox17});
            this.tblHandlingTimePhone.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(2.2965829372406006D));
            this.tblHandlingTimePhone.Name = "tblHandlingTimePhone";
            tableGroup28.Name = "group1";
            tableGroup27.ChildGroups.Add(tableGroup28);
            tableGroup27.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup27.Name = "Detail";
            this.tblHandlingTimePhone.RowGroups.Add(tableGroup27);
            this.tblHandlingTimePhone.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(9.673166275024414D), Telerik.Reporting.Drawing.Unit.Cm(1.4446263313293457D));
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
            this.textBox20.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.762524366378784D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox20.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox20.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox20.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox20.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox20.Style.Font.Name = "Century Gothic";
            this.textBox20.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox20.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox20.StyleName = "Normal.TableBody";
            this.textBox20.Value = "= Fields.Value";
            // 
            // textBox23
            // 
            this.textBox23.Name = "textBox23";
            this.textBox23.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.3044931888580322D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox23.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox23.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox23.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox23.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox23.Style.Font.Name = "Century Gothic";
            this.textBox23.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox23.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox23.StyleName = "Normal.TableBody";
            this.textBox23.Value = "= Fields.Value1";
            // 
            // textBox26
            // 
            this.textBox26.Name = "textBox26";
            this.textBox26.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.606149196624756D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox26.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox26.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox26.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox26.Style.Font.Name = "Century Gothic";
            this.textBox26.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox26.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox26.StyleName = "Normal.TableBody";
            this.textBox26.Value = "= Fields.Value2";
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
            this.txtHandlingTimePhoneTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.09999974817037582D));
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
            // panelPhoneMetric
            // 
            this.panelPhoneMetric.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtPhoneMetricDescription,
            this.txtPhoneMetricTitle,
            this.shape13,
            this.tblPhoneMetric,
            this.grphPhoneMetric,
            this.txtPhoneCallInsightHeader,
            this.shape33,
            this.txtPhoneCallInsightDescription,
            this.tblPhoneInsights});
            this.panelPhoneMetric.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.00624898262321949D), Telerik.Reporting.Drawing.Unit.Inch(4.946455955505371D));
            this.panelPhoneMetric.Name = "panelPhoneMetric";
            this.panelPhoneMetric.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Cm(11.40000057220459D));
            this.panelPhoneMetric.Style.Visible = true;
            // 
            // txtPhoneMetricDescription
            // 
            this.txtPhoneMetricDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(0.9789583086967468D));
            this.txtPhoneMetricDescription.Name = "txtPhoneMetricDescription";
            this.txtPhoneMetricDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtPhoneMetricDescription.Style.Font.Name = "Century Gothic";
            this.txtPhoneMetricDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtPhoneMetricDescription.Value = "Phone metric description";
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
            this.txtPhoneMetricTitle.Value = "Phone Metric";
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
            // tblPhoneMetric
            // 
            this.tblPhoneMetric.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.PhoneTopic"));
            this.tblPhoneMetric.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.377455234527588D)));
            this.tblPhoneMetric.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.158998012542725D)));
            this.tblPhoneMetric.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.248833417892456D)));
            this.tblPhoneMetric.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D)));
            this.tblPhoneMetric.Body.SetCellContent(0, 0, this.textBox84);
            this.tblPhoneMetric.Body.SetCellContent(0, 1, this.textBox89);
            this.tblPhoneMetric.Body.SetCellContent(0, 2, this.textBox310);
            tableGroup29.ReportItem = this.textBox87;
            tableGroup30.Name = "group5";
            tableGroup30.ReportItem = this.textBox70;
            tableGroup31.Name = "group25";
            tableGroup31.ReportItem = this.textBox309;
            this.tblPhoneMetric.ColumnGroups.Add(tableGroup29);
            this.tblPhoneMetric.ColumnGroups.Add(tableGroup30);
            this.tblPhoneMetric.ColumnGroups.Add(tableGroup31);
            this.tblPhoneMetric.DataSource = null;
            this.tblPhoneMetric.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox84,
            this.textBox89,
            this.textBox310,
            this.textBox87,
            this.textBox70,
            this.textBox309});
            this.tblPhoneMetric.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.11844883859157562D), Telerik.Reporting.Drawing.Unit.Cm(2.6399292945861816D));
            this.tblPhoneMetric.Name = "tblPhoneMetric";
            tableGroup32.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup32.Name = "Detail";
            this.tblPhoneMetric.RowGroups.Add(tableGroup32);
            this.tblPhoneMetric.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(11.785286903381348D), Telerik.Reporting.Drawing.Unit.Cm(1.444625735282898D));
            this.tblPhoneMetric.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblPhoneMetric.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblPhoneMetric.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblPhoneMetric.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblPhoneMetric.Style.Font.Name = "Century Gothic";
            this.tblPhoneMetric.StyleName = "Normal.TableNormal";
            // 
            // textBox84
            // 
            this.textBox84.KeepTogether = true;
            this.textBox84.Name = "textBox84";
            this.textBox84.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.37745475769043D), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D));
            this.textBox84.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox84.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox84.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox84.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox84.Style.Font.Name = "Century Gothic";
            this.textBox84.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox84.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox84.StyleName = "Normal.TableBody";
            this.textBox84.Value = "= Fields.TotalPickedUp";
            // 
            // textBox89
            // 
            this.textBox89.KeepTogether = true;
            this.textBox89.Name = "textBox89";
            this.textBox89.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.158998012542725D), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D));
            this.textBox89.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox89.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox89.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox89.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox89.Style.Font.Name = "Century Gothic";
            this.textBox89.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox89.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox89.StyleName = "Normal.TableBody";
            this.textBox89.Value = "= Fields.ForwaredToBO";
            // 
            // textBox310
            // 
            this.textBox310.Name = "textBox310";
            this.textBox310.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.248833417892456D), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D));
            this.textBox310.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox310.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox310.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox310.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox310.Style.Font.Name = "Century Gothic";
            this.textBox310.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox310.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox310.StyleName = "Normal.TableBody";
            this.textBox310.Value = "= Fields.FTR";
            // 
            // grphPhoneMetric
            // 
            this.grphPhoneMetric.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.PhoneTopicForChart"));
            graphGroup18.Name = "ctgGrpPhoneStatus";
            this.grphPhoneMetric.CategoryGroups.Add(graphGroup18);
            this.grphPhoneMetric.CoordinateSystems.Add(this.polarCoordinateSystem7);
            this.grphPhoneMetric.DataSource = null;
            this.grphPhoneMetric.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphPhoneMetric.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphPhoneMetric.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(12.535238265991211D), Telerik.Reporting.Drawing.Unit.Cm(2.177807569503784D));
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
            this.grphPhoneMetric.Series.Add(this.barSeries10);
            this.grphPhoneMetric.SeriesGroups.Add(graphGroup19);
            this.grphPhoneMetric.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(6.807995319366455D), Telerik.Reporting.Drawing.Unit.Cm(3.8221893310546875D));
            this.grphPhoneMetric.Style.Font.Name = "Century Gothic";
            this.grphPhoneMetric.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.grphPhoneMetric.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPhoneMetric.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPhoneMetric.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPhoneMetric.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            graphTitle5.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphTitle5.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle5.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle5.Style.Visible = false;
            graphTitle5.Text = "graph2";
            this.grphPhoneMetric.Titles.Add(graphTitle5);
            // 
            // polarCoordinateSystem7
            // 
            this.polarCoordinateSystem7.AngularAxis = this.graphAxis42;
            this.polarCoordinateSystem7.Name = "polarCoordinateSystem7";
            this.polarCoordinateSystem7.RadialAxis = this.graphAxis41;
            // 
            // graphAxis42
            // 
            this.graphAxis42.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis42.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis42.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis42.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis42.MinorGridLineStyle.Visible = false;
            this.graphAxis42.Name = "GraphAxis2";
            this.graphAxis42.Scale = numericalScale5;
            this.graphAxis42.Style.Visible = false;
            // 
            // graphAxis41
            // 
            this.graphAxis41.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis41.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis41.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis41.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis41.MinorGridLineStyle.Visible = false;
            this.graphAxis41.Name = "GraphAxis1";
            categoryScale5.SpacingSlotCount = 0D;
            this.graphAxis41.Scale = categoryScale5;
            this.graphAxis41.Style.Visible = false;
            // 
            // barSeries10
            // 
            this.barSeries10.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked100;
            this.barSeries10.CategoryGroup = graphGroup18;
            this.barSeries10.CoordinateSystem = this.polarCoordinateSystem7;
            this.barSeries10.DataPointLabel = "= Fields.Total";
            this.barSeries10.LegendItem.Value = "= Fields.Value";
            graphGroup19.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Value"));
            graphGroup19.Name = "srsGrpPhoneStatus";
            this.barSeries10.SeriesGroup = graphGroup19;
            this.barSeries10.X = "= Fields.Total";
            // 
            // txtPhoneCallInsightHeader
            // 
            this.txtPhoneCallInsightHeader.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.0833335891366005D), Telerik.Reporting.Drawing.Unit.Inch(2.5196847915649414D));
            this.txtPhoneCallInsightHeader.Name = "txtPhoneCallInsightHeader";
            this.txtPhoneCallInsightHeader.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtPhoneCallInsightHeader.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtPhoneCallInsightHeader.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtPhoneCallInsightHeader.Style.Font.Strikeout = false;
            this.txtPhoneCallInsightHeader.Style.Font.Underline = false;
            this.txtPhoneCallInsightHeader.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtPhoneCallInsightHeader.Value = "Phone call insight";
            // 
            // shape33
            // 
            this.shape33.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(6.929165840148926D));
            this.shape33.Name = "shape33";
            this.shape33.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape33.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape33.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape33.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // txtPhoneCallInsightDescription
            // 
            this.txtPhoneCallInsightDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.21166731417179108D), Telerik.Reporting.Drawing.Unit.Cm(7.161999225616455D));
            this.txtPhoneCallInsightDescription.Name = "txtPhoneCallInsightDescription";
            this.txtPhoneCallInsightDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtPhoneCallInsightDescription.Style.Font.Name = "Century Gothic";
            this.txtPhoneCallInsightDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtPhoneCallInsightDescription.Value = "Phone call insight description";
            // 
            // tblPhoneInsights
            // 
            this.tblPhoneInsights.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.PhoneCallInsights"));
            this.tblPhoneInsights.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.3774542808532715D)));
            this.tblPhoneInsights.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.7144994735717773D)));
            this.tblPhoneInsights.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.222500324249268D)));
            this.tblPhoneInsights.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.2276687622070312D)));
            this.tblPhoneInsights.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.608668088912964D)));
            this.tblPhoneInsights.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D)));
            this.tblPhoneInsights.Body.SetCellContent(0, 0, this.textBox311);
            this.tblPhoneInsights.Body.SetCellContent(0, 2, this.textBox312);
            this.tblPhoneInsights.Body.SetCellContent(0, 3, this.textBox313);
            this.tblPhoneInsights.Body.SetCellContent(0, 4, this.textBox314);
            this.tblPhoneInsights.Body.SetCellContent(0, 1, this.textBox315);
            tableGroup34.ReportItem = this.textBox316;
            tableGroup35.Name = "group26";
            tableGroup35.ReportItem = this.textBox317;
            tableGroup36.Name = "group";
            tableGroup36.ReportItem = this.textBox318;
            tableGroup37.Name = "group5";
            tableGroup37.ReportItem = this.textBox331;
            tableGroup38.Name = "group25";
            tableGroup38.ReportItem = this.textBox332;
            this.tblPhoneInsights.ColumnGroups.Add(tableGroup34);
            this.tblPhoneInsights.ColumnGroups.Add(tableGroup35);
            this.tblPhoneInsights.ColumnGroups.Add(tableGroup36);
            this.tblPhoneInsights.ColumnGroups.Add(tableGroup37);
            this.tblPhoneInsights.ColumnGroups.Add(tableGroup38);
            this.tblPhoneInsights.DataSource = null;
            this.tblPhoneInsights.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox311,
            this.textBox312,
            this.textBox313,
            this.textBox314,
            this.textBox315,
            this.textBox316,
            this.textBox317,
            this.textBox318,
            this.textBox331,
            this.textBox332});
            this.tblPhoneInsights.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.25584614276885986D), Telerik.Reporting.Drawing.Unit.Cm(8.59999942779541D));
            this.tblPhoneInsights.Name = "tblPhoneInsights";
            tableGroup39.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup39.Name = "Detail";
            this.tblPhoneInsights.RowGroups.Add(tableGroup39);
            this.tblPhoneInsights.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.15079116821289D), Telerik.Reporting.Drawing.Unit.Cm(1.444625735282898D));
        }
        #endregion
    }
}
