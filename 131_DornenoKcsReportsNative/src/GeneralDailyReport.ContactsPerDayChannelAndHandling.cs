namespace Dorneno.Kcs.Reports.Native
{
    public partial class GeneralDailyReport : Telerik.Reporting.Report
    {
        #region Component Designer generated code
        /// <summary>
        /// Required method for telerik Reporting designer support - 
        /// do not modify
        /// the contents of this method with the code editor.
        /// </summary>        
        private void InitializeContactsPerDayChannelAndHandling() {
            Telerik.Reporting.GraphGroup periodGroup = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphTitle graph1titleNew = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.CategoryScale graphAxis6Scale = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale graphAxis4Scale = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.GraphGroup periodGroup1 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.TableGroup period = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup value = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup = new Telerik.Reporting.TableGroup();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralDailyReport));
            Telerik.Reporting.GraphGroup ctgGrpChannel = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphTitle graph11 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.NumericalScale graphAxis44Scale = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale graphAxis43Scale = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.GraphGroup srsGrpChannel = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.TableGroup group3 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group4 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group5 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group2 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.GraphGroup ctgGrpContactType = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphTitle graph14 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.NumericalScale graphAxis46Scale = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale graphAxis45Scale = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.GraphGroup srsGrpHandlingType = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.TableGroup group7 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group8 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group9 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group10 = new Telerik.Reporting.TableGroup();
            #region Design time expressions and code

            periodGroup.Groupings.Add(
                        new Telerik.Reporting.Grouping("= Fields.Period"));
            periodGroup.Name = "periodGroup";
            this.grphContactsPerDay.CategoryGroups.Add(
                        periodGroup);
            this.grphContactsPerDay.CoordinateSystems.Add(this.cartesianCoordinateSystem1);
            this.grphContactsPerDay.DataSource = null;
            this.grphContactsPerDay.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphContactsPerDay.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphContactsPerDay.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(7.8740000724792477D), Telerik.Reporting.Drawing.Unit.Cm(1.7779999971389771D));
            this.grphContactsPerDay.Name = "grphContactsPerDay";
            this.grphContactsPerDay.NoDataMessage = "";
            this.grphContactsPerDay.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.grphContactsPerDay.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphContactsPerDay.NoDataStyle.Font.Name = "Century Gothic";
            this.grphContactsPerDay.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphContactsPerDay.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphContactsPerDay.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphContactsPerDay.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphContactsPerDay.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphContactsPerDay.Series.Add(
                        this.barSeries1);
            this.grphContactsPerDay.SeriesGroups.Add(
                        periodGroup1);
            this.grphContactsPerDay.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(11.684000015258789D), Telerik.Reporting.Drawing.Unit.Cm(5.370999813079834D));
            this.grphContactsPerDay.Style.Font.Name = "Century Gothic";
            this.grphContactsPerDay.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphContactsPerDay.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphContactsPerDay.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphContactsPerDay.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            graph1titleNew.Position = Telerik.Reporting.GraphItemPosition.Top;
            graph1titleNew.Style.LineColor = System.Drawing.Color.LightGray;
            graph1titleNew.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graph1titleNew.Style.Visible = false;
            graph1titleNew.Text = "graph1";
            this.grphContactsPerDay.Titles.Add(graph1titleNew);
            this.cartesianCoordinateSystem1.Name = "cartesianCoordinateSystem1";
            this.cartesianCoordinateSystem1.XAxis = this.graphAxis6;
            this.cartesianCoordinateSystem1.YAxis = this.graphAxis4;
            this.graphAxis6.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis6.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis6.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis6.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis6.MinorGridLineStyle.Visible = false;
            this.graphAxis6.Name = "graphAxis6";
            this.graphAxis6.Scale = graphAxis6Scale;
            this.graphAxis4.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis4.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis4.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis4.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis4.MinorGridLineStyle.Visible = false;
            this.graphAxis4.Name = "graphAxis4";
            this.graphAxis4.Scale = graphAxis4Scale;
            this.barSeries1.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Clustered;
            this.barSeries1.CategoryGroup = periodGroup;
            this.barSeries1.CoordinateSystem = this.cartesianCoordinateSystem1;
            this.barSeries1.DataPointLabel = "= (Fields.Value)";
            this.barSeries1.DataPointLabelStyle.Visible = false;
            this.barSeries1.DataPointStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.barSeries1.DataPointStyle.Visible = true;
            this.barSeries1.LegendItem.Style.Visible = false;
            this.barSeries1.LegendItem.Value = "= Fields.Period";
            this.barSeries1.Name = "barSeries1";
            periodGroup1.Groupings.Add(
                        new Telerik.Reporting.Grouping("= Fields.Period"));
            periodGroup1.Name = "periodGroup1";
            periodGroup1.Sortings.Add(
                        new Telerik.Reporting.Sorting("= Fields.Period", Telerik.Reporting.SortDirection.Asc));
            this.barSeries1.SeriesGroup = periodGroup1;
            this.barSeries1.Y = "= (Fields.Value)";
            this.tblContactsPerDay.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerDay"));
            this.tblContactsPerDay.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.8080000877380371D)));
            this.tblContactsPerDay.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.5850002765655518D)));
            this.tblContactsPerDay.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.68300008773803711D)));
            this.tblContactsPerDay.Body.SetCellContent(0, 0, this.textBox5);
            this.tblContactsPerDay.Body.SetCellContent(0, 1, this.textBox6);
            period.ReportItem = this.textBox1;
            value.ReportItem = this.textBox4;
            this.tblContactsPerDay.ColumnGroups.Add(period);
            this.tblContactsPerDay.ColumnGroups.Add(value);
            this.tblContactsPerDay.DataSource = null;
            this.tblContactsPerDay.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox5,
            this.textBox6,
            this.textBox1,
            this.textBox4});
            this.tblContactsPerDay.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2540000081062317D), Telerik.Reporting.Drawing.Unit.Cm(2.0320000648498535D));
            this.tblContactsPerDay.Name = "tblContactsPerDay";
            this.tblContactsPerDay.NoDataMessage = "";
            this.tblContactsPerDay.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblContactsPerDay.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblContactsPerDay.NoDataStyle.Font.Name = "Century Gothic";
            this.tblContactsPerDay.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblContactsPerDay.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblContactsPerDay.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            tableGroup.Groupings.Add(
                        new Telerik.Reporting.Grouping(null));
            tableGroup.Name = "Detail";
            this.tblContactsPerDay.RowGroups.Add(tableGroup);
            this.tblContactsPerDay.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.39300012588501D), Telerik.Reporting.Drawing.Unit.Cm(1.4450000524520874D));
            this.tblContactsPerDay.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblContactsPerDay.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblContactsPerDay.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblContactsPerDay.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblContactsPerDay.Style.Font.Name = "Century Gothic";
            this.tblContactsPerDay.StyleName = "Normal.TableNormal";
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.8080000877380371D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox5.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox5.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox5.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox5.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox5.Style.Font.Name = "Century Gothic";
            this.textBox5.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox5.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox5.StyleName = "Normal.TableBody";
            this.textBox5.Value = "= Fields.Period";
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.5850000381469727D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox6.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox6.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox6.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox6.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox6.Style.Font.Name = "Century Gothic";
            this.textBox6.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox6.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox6.StyleName = "Normal.TableBody";
            this.textBox6.Value = "= Fields.Value";
            this.txtTotalContactHistories_Day.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2540000081062317D), Telerik.Reporting.Drawing.Unit.Cm(3.555999994277954D));
            this.txtTotalContactHistories_Day.Name = "txtTotalContactHistories_Day";
            this.txtTotalContactHistories_Day.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.392000198364258D), Telerik.Reporting.Drawing.Unit.Cm(0.5080000162124634D));
            this.txtTotalContactHistories_Day.Style.Font.Name = "Century Gothic";
            this.txtTotalContactHistories_Day.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtTotalContactHistories_Day.Value = resources.GetString("txtTotalContactHistories_Day.Value");
            this.panelContactsPerChannel.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtContactsPerChannelDescription,
            this.txtContactsPerChannelTitle,
            this.shape2,
            this.grphContactsPerChannel,
            this.tblContactsPerChannel,
            this.txtTotalContactHistories_Channel});
            this.panelContactsPerChannel.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.02500000037252903D), Telerik.Reporting.Drawing.Unit.Inch(2.9000000953674316D));
            this.panelContactsPerChannel.Name = "panelContactsPerChannel";
            this.panelContactsPerChannel.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.570999145507812D), Telerik.Reporting.Drawing.Unit.Cm(7.994999885559082D));
            this.txtContactsPerChannelDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23800000548362732D), Telerik.Reporting.Drawing.Unit.Cm(0.9789999723434448D));
            this.txtContactsPerChannelDescription.Name = "txtContactsPerChannelDescription";
            this.txtContactsPerChannelDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.049999237060547D), Telerik.Reporting.Drawing.Unit.Cm(0.79900002479553223D));
            this.txtContactsPerChannelDescription.Style.Font.Name = "Century Gothic";
            this.txtContactsPerChannelDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtContactsPerChannelDescription.Value = "Deze grafiek toont de verdeling van de contacten over de kanalen.";
            this.txtContactsPerChannelTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.093999996781349182D), Telerik.Reporting.Drawing.Unit.Inch(0.082999996840953827D));
            this.txtContactsPerChannelTitle.Name = "txtContactsPerChannelTitle";
            this.txtContactsPerChannelTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4749999046325684D), Telerik.Reporting.Drawing.Unit.Inch(0.20000000298023224D));
            this.txtContactsPerChannelTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtContactsPerChannelTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtContactsPerChannelTitle.Style.Font.Strikeout = false;
            this.txtContactsPerChannelTitle.Style.Font.Underline = false;
            this.txtContactsPerChannelTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtContactsPerChannelTitle.Value = "Contacts per channel";
            this.shape2.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951D));
            this.shape2.Name = "shape2";
            this.shape2.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape2.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.071999996900558472D));
            this.shape2.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape2.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.grphContactsPerChannel.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerChannel"));
            ctgGrpChannel.Name = "ctgGrpChannel";
            this.grphContactsPerChannel.CategoryGroups.Add(
                        ctgGrpChannel);
            this.grphContactsPerChannel.CoordinateSystems.Add(this.polarCoordinateSystem1);
            this.grphContactsPerChannel.DataSource = null;
            this.grphContactsPerChannel.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphContactsPerChannel.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphContactsPerChannel.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(9.694000244140625D), Telerik.Reporting.Drawing.Unit.Cm(2.0320000648498535D));
            this.grphContactsPerChannel.Name = "grphContactsPerChannel";
            this.grphContactsPerChannel.NoDataMessage = "";
            this.grphContactsPerChannel.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.grphContactsPerChannel.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphContactsPerChannel.NoDataStyle.Font.Name = "Century Gothic";
            this.grphContactsPerChannel.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphContactsPerChannel.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphContactsPerChannel.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphContactsPerChannel.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphContactsPerChannel.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphContactsPerChannel.Series.Add(
                        this.barSeries2);
            this.grphContactsPerChannel.SeriesGroups.Add(
                        srsGrpChannel);
            this.grphContactsPerChannel.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(9.5729999542236328D), Telerik.Reporting.Drawing.Unit.Cm(4.8260002136230469D));
            this.grphContactsPerChannel.Style.Font.Name = "Century Gothic";
            this.grphContactsPerChannel.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphContactsPerChannel.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphContactsPerChannel.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphContactsPerChannel.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            graph11.Position = Telerik.Reporting.GraphItemPosition.Top;
            graph11.Style.LineColor = System.Drawing.Color.LightGray;
            graph11.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graph11.Style.Visible = false;
            graph11.Text = "graph1";
            this.grphContactsPerChannel.Titles.Add(graph11);
            this.polarCoordinateSystem1.AngularAxis = this.graphAxis44;
            this.polarCoordinateSystem1.Name = "polarCoordinateSystem1";
            this.polarCoordinateSystem1.RadialAxis = this.graphAxis43;
            this.graphAxis44.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis44.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis44.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis44.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis44.MinorGridLineStyle.Visible = false;
            this.graphAxis44.Name = "GraphAxis2";
            this.graphAxis44.Scale = graphAxis44Scale;
            this.graphAxis44.Style.Visible = false;
            this.graphAxis43.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis43.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis43.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis43.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis43.MinorGridLineStyle.Visible = false;
            this.graphAxis43.Name = "GraphAxis1";
            graphAxis43Scale.SpacingSlotCount = 0D;
            this.graphAxis43.Scale = graphAxis43Scale;
            this.graphAxis43.Style.Visible = false;
            this.barSeries2.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked100;
            this.barSeries2.CategoryGroup = ctgGrpChannel;
            this.barSeries2.CoordinateSystem = this.polarCoordinateSystem1;
            this.barSeries2.DataPointLabel = "= Fields.Total";
            this.barSeries2.LegendItem.Value = "= Fields.Channel";
            srsGrpChannel.Groupings.Add(
                        new Telerik.Reporting.Grouping("= Fields.Channel"));
            srsGrpChannel.Name = "srsGrpChannel";
            this.barSeries2.SeriesGroup = srsGrpChannel;
            this.barSeries2.X = "= Fields.Total";
            this.tblContactsPerChannel.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerChannel"));
            this.tblContactsPerChannel.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.1130001544952393D)));
            this.tblContactsPerChannel.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.875D)));
            this.tblContactsPerChannel.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.8469998836517334D)));
            this.tblContactsPerChannel.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.68300008773803711D)));
            this.tblContactsPerChannel.Body.SetCellContent(0, 0, this.textBox2);
            this.tblContactsPerChannel.Body.SetCellContent(0, 1, this.textBox3);
            this.tblContactsPerChannel.Body.SetCellContent(0, 2, this.textBox14);
            group3.ReportItem = this.textBox7;
            group4.ReportItem = this.textBox8;
            group5.Name = "group";
            group5.ReportItem = this.textBox9;
            this.tblContactsPerChannel.ColumnGroups.Add(group3);
            this.tblContactsPerChannel.ColumnGroups.Add(group4);
            this.tblContactsPerChannel.ColumnGroups.Add(group5);
            this.tblContactsPerChannel.DataSource = null;
            this.tblContactsPerChannel.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox2,
            this.textBox3,
            this.textBox14,
            this.textBox7,
            this.textBox8,
            this.textBox9});
            this.tblContactsPerChannel.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2540000081062317D), Telerik.Reporting.Drawing.Unit.Cm(2.0320000648498535D));
            this.tblContactsPerChannel.Name = "tblContactsPerChannel";
            this.tblContactsPerChannel.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblContactsPerChannel.NoDataStyle.Font.Name = "Century Gothic";
            this.tblContactsPerChannel.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            group2.Groupings.Add(
                        new Telerik.Reporting.Grouping(null));
            group2.Name = "Detail";
            this.tblContactsPerChannel.RowGroups.Add(group2);
            this.tblContactsPerChannel.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(8.835000038146973D), Telerik.Reporting.Drawing.Unit.Cm(1.4450000524520874D));
            this.tblContactsPerChannel.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblContactsPerChannel.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblContactsPerChannel.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblContactsPerChannel.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblContactsPerChannel.Style.Font.Name = "Century Gothic";
            this.tblContactsPerChannel.StyleName = "Normal.TableNormal";
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.11299991607666D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox2.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox2.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox2.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox2.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox2.Style.Font.Name = "Century Gothic";
            this.textBox2.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox2.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox2.StyleName = "Normal.TableBody";
            this.textBox2.Value = "= Fields.Channel";
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.875D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox3.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox3.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox3.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox3.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox3.Style.Font.Name = "Century Gothic";
            this.textBox3.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox3.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox3.StyleName = "Normal.TableBody";
            this.textBox3.Value = "= Fields.Total";
            this.textBox14.Format = "{0:0.00}";
            this.textBox14.Name = "textBox14";
            this.textBox14.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.8469998836517334D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox14.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox14.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox14.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox14.Style.Font.Name = "Century Gothic";
            this.textBox14.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox14.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox14.StyleName = "Normal.TableBody";
            this.textBox14.Value = "= Fields.Percentage";
            this.txtTotalContactHistories_Channel.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.26499998569488525D), Telerik.Reporting.Drawing.Unit.Cm(3.555999994277954D));
            this.txtTotalContactHistories_Channel.Name = "txtTotalContactHistories_Channel";
            this.txtTotalContactHistories_Channel.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.947999954223633D), Telerik.Reporting.Drawing.Unit.Cm(0.5080000162124634D));
            this.txtTotalContactHistories_Channel.Style.Font.Name = "Century Gothic";
            this.txtTotalContactHistories_Channel.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtTotalContactHistories_Channel.Value = resources.GetString("txtTotalContactHistories_Channel.Value");
            this.panelContactsPerHandling.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtContactsPerHandlingDescription,
            this.txtContactsPerHandlingTitle,
            this.shape3,
            this.grphContactsPerHandling,
            this.tblContactsPerHandling,
            this.txtTotalContactHistories_Type});
            this.panelContactsPerHandling.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(6.5590000152587891D));
            this.panelContactsPerHandling.Name = "panelContactsPerHandling";
            this.panelContactsPerHandling.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.570999145507812D), Telerik.Reporting.Drawing.Unit.Cm(7.1119999885559082D));
            this.txtContactsPerHandlingDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23800000548362732D), Telerik.Reporting.Drawing.Unit.Cm(0.9789999723434448D));
            this.txtContactsPerHandlingDescription.Name = "txtContactsPerHandlingDescription";
            this.txtContactsPerHandlingDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.049999237060547D), Telerik.Reporting.Drawing.Unit.Cm(0.79900002479553223D));
            this.txtContactsPerHandlingDescription.Style.Font.Name = "Century Gothic";
            this.txtContactsPerHandlingDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtContactsPerHandlingDescription.Value = resources.GetString("txtContactsPerHandlingDescription.Value");
            this.txtContactsPerHandlingTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.093999996781349182D), Telerik.Reporting.Drawing.Unit.Inch(0.082999996840953827D));
            this.txtContactsPerHandlingTitle.Name = "txtContactsPerHandlingTitle";
            this.txtContactsPerHandlingTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4749999046325684D), Telerik.Reporting.Drawing.Unit.Inch(0.20000000298023224D));
            this.txtContactsPerHandlingTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtContactsPerHandlingTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtContactsPerHandlingTitle.Style.Font.Strikeout = false;
            this.txtContactsPerHandlingTitle.Style.Font.Underline = false;
            this.txtContactsPerHandlingTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtContactsPerHandlingTitle.Value = "Contacts handling";
            this.shape3.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951D));
            this.shape3.Name = "shape3";
            this.shape3.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape3.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.071999996900558472D));
            this.shape3.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape3.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.grphContactsPerHandling.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerHandling"));
            ctgGrpContactType.Name = "ctgGrpContactType";
            this.grphContactsPerHandling.CategoryGroups.Add(
                        ctgGrpContactType);
            this.grphContactsPerHandling.CoordinateSystems.Add(this.polarCoordinateSystem2);
            this.grphContactsPerHandling.DataSource = null;
            this.grphContactsPerHandling.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphContactsPerHandling.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphContactsPerHandling.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(9.1440000534057617D), Telerik.Reporting.Drawing.Unit.Cm(1.7779999971389771D));
            this.grphContactsPerHandling.Name = "grphContactsPerHandling";
            this.grphContactsPerHandling.NoDataMessage = "";
            this.grphContactsPerHandling.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.grphContactsPerHandling.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphContactsPerHandling.NoDataStyle.Font.Name = "Century Gothic";
            this.grphContactsPerHandling.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphContactsPerHandling.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphContactsPerHandling.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphContactsPerHandling.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphContactsPerHandling.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphContactsPerHandling.Series.Add(
                        this.barSeries3);
            this.grphContactsPerHandling.SeriesGroups.Add(
                        srsGrpHandlingType);
            this.grphContactsPerHandling.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(10.081000328063965D), Telerik.Reporting.Drawing.Unit.Cm(5.0799999237060547D));
            this.grphContactsPerHandling.Style.Font.Name = "Century Gothic";
            this.grphContactsPerHandling.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphContactsPerHandling.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphContactsPerHandling.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphContactsPerHandling.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            graph14.Position = Telerik.Reporting.GraphItemPosition.Top;
            graph14.Style.LineColor = System.Drawing.Color.LightGray;
            graph14.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graph14.Style.Visible = false;
            graph14.Text = "graph1";
            this.grphContactsPerHandling.Titles.Add(graph14);
            this.polarCoordinateSystem2.AngularAxis = this.graphAxis46;
            this.polarCoordinateSystem2.Name = "polarCoordinateSystem2";
            this.polarCoordinateSystem2.RadialAxis = this.graphAxis45;
            this.graphAxis46.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis46.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis46.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis46.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis46.MinorGridLineStyle.Visible = false;
            this.graphAxis46.Name = "GraphAxis2";
            this.graphAxis46.Scale = graphAxis46Scale;
            this.graphAxis46.Style.Visible = false;
            this.graphAxis45.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis45.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis45.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis45.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis45.MinorGridLineStyle.Visible = false;
            this.graphAxis45.Name = "GraphAxis1";
            graphAxis45Scale.SpacingSlotCount = 0D;
            this.graphAxis45.Scale = graphAxis45Scale;
            this.graphAxis45.Style.Visible = false;
            this.barSeries3.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked100;
            this.barSeries3.CategoryGroup = ctgGrpContactType;
            this.barSeries3.CoordinateSystem = this.polarCoordinateSystem2;
            this.barSeries3.DataPointLabel = "= Fields.Total";
            this.barSeries3.LegendItem.Value = "= Fields.ContactType";
            srsGrpHandlingType.Groupings.Add(
                        new Telerik.Reporting.Grouping("= Fields.ContactType"));
            srsGrpHandlingType.Name = "srsGrpHandlingType";
            this.barSeries3.SeriesGroup = srsGrpHandlingType;
            this.barSeries3.X = "= Fields.Total";
            this.tblContactsPerHandling.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerHandling"));
            this.tblContactsPerHandling.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.1519999504089355D)));
            this.tblContactsPerHandling.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.9760003089904785D)));
            this.tblContactsPerHandling.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.68300008773803711D)));
            this.tblContactsPerHandling.Body.SetCellContent(0, 0, this.textBox18);
            this.tblContactsPerHandling.Body.SetCellContent(0, 1, this.textBox19);
            group7.ReportItem = this.textBox21;
            group8.ReportItem = this.textBox22;
            this.tblContactsPerHandling.ColumnGroups.Add(group7);
            this.tblContactsPerHandling.ColumnGroups.Add(group8);
            this.tblContactsPerHandling.DataSource = null;
            this.tblContactsPerHandling.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox18,
            this.textBox19,
            this.textBox21,
            this.textBox22});
            this.tblContactsPerHandling.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2540000081062317D), Telerik.Reporting.Drawing.Unit.Cm(2.0320000648498535D));
            this.tblContactsPerHandling.Name = "tblContactsPerHandling";
            this.tblContactsPerHandling.NoDataMessage = "";
            this.tblContactsPerHandling.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblContactsPerHandling.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblContactsPerHandling.NoDataStyle.Font.Name = "Century Gothic";
            this.tblContactsPerHandling.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblContactsPerHandling.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblContactsPerHandling.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            group10.Name = "group1";
            group9.ChildGroups.Add(group10);
            group9.Groupings.Add(
                        new Telerik.Reporting.Grouping(null));
            group9.Name = "Detail";
            this.tblContactsPerHandling.RowGroups.Add(group9);
            this.tblContactsPerHandling.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(8.128000259399414D), Telerik.Reporting.Drawing.Unit.Cm(1.4450000524520874D));
            this.tblContactsPerHandling.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblContactsPerHandling.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblContactsPerHandling.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblContactsPerHandling.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblContactsPerHandling.Style.Font.Name = "Century Gothic";
            this.tblContactsPerHandling.StyleName = "Normal.TableNormal";
            this.textBox18.Name = "textBox18";
            this.textBox18.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.1519999504089355D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox18.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox18.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox18.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox18.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox18.Style.Font.Name = "Century Gothic";
            this.textBox18.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox18.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox18.StyleName = "Normal.TableBody";
            this.textBox18.Value = "= Fields.ContactType";
            this.textBox19.Name = "textBox19";
            this.textBox19.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.9760000705718994D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox19.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox19.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox19.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox19.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox19.Style.Font.Name = "Century Gothic";
            this.textBox19.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox19.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox19.StyleName = "Normal.TableBody";
            this.textBox19.Value = "= Fields.Total";
            this.txtTotalContactHistories_Type.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23800000548362732D), Telerik.Reporting.Drawing.Unit.Cm(3.809999942779541D));
            this.txtTotalContactHistories_Type.Name = "txtTotalContactHistories_Type";
            this.txtTotalContactHistories_Type.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(8.144000053405762D), Telerik.Reporting.Drawing.Unit.Cm(0.5080000162124634D));
            this.txtTotalContactHistories_Type.Style.Font.Name = "Century Gothic";
            this.txtTotalContactHistories_Type.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtTotalContactHistories_Type.Value = resources.GetString("txtTotalContactHistories_Type.Value");
            this.panelPhone.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.panelHandlingTimePhone,
            this.panelPhoneMetric});
            this.panelPhone.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(9.8269996643066406D));
            this.panelPhone.Name = "panelPhone";
            this.panelPhone.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.663999557495117D), Telerik.Reporting.Drawing.Unit.Cm(21.299999237060547D));
            this.panelHandlingTimePhone.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtTotalPhoneContacts,
            this.grphHandlingTimePhone,
            this.tblHandlingTimePhone,
            this.shape4,
            this.txtHandlingTimePhoneTitle,
            this.txtHandlingTimePhoneDescription});
            this.panelHandlingTimePhone.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(0D));
            this.panelHandlingTimePhone.Name = "panelHandlingTimePhone";
            this.panelHandlingTimePhone.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.570999145507812D), Telerik.Reporting.Drawing.Unit.Cm(7.8249998092651367D));
            this.txtTotalPhoneContacts.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23800000548362732D), Telerik.Reporting.Drawing.Unit.Cm(4.0689997673034668D));
            this.txtTotalPhoneContacts.Name = "txtTotalPhoneContacts";
            this.txtTotalPhoneContacts.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.381999969482422D), Telerik.Reporting.Drawing.Unit.Cm(0.5080000162124634D));
            this.txtTotalPhoneContacts.Style.Font.Name = "Century Gothic";
            this.txtTotalPhoneContacts.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtTotalPhoneContacts.Value = resources.GetString("txtTotalPhoneContacts.Value");
            this.grphHandlingTimePhone.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerHandlingTimeNormForPhone"));
            #endregion
        }
        #endregion
    }
}
