using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;

namespace Dorneno.Kcs.Reports.Native
{
    public partial class GeneralDailyReport : Telerik.Reporting.Report
    {
        void InitializePhoneSection()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralDailyReport));
            Telerik.Reporting.GraphGroup graphGroup13 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphTitle graphTitle4 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.NumericalScale numericalScale7 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale4 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.GraphGroup graphGroup14 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.TableGroup group3 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group4 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group5 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group6 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group7 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group8 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group9 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group10 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group11 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.GraphGroup graphGroup15 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphTitle graphTitle5 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.NumericalScale numericalScale8 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale5 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.GraphGroup graphGroup16 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.TableGroup group12 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group13 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group14 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group15 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group16 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group17 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group18 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group19 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group20 = new Telerik.Reporting.TableGroup();
            graphGroup13.Name = "ctgGrpPhoneChannel";
            this.grphHandlingTimePhone.CategoryGroups.Add(graphGroup13);
            this.grphHandlingTimePhone.CoordinateSystems.Add(this.polarCoordinateSystem3);
            this.grphHandlingTimePhone.DataSource = null;
            this.grphHandlingTimePhone.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphHandlingTimePhone.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphHandlingTimePhone.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(10.199999809265137D), Telerik.Reporting.Drawing.Unit.Cm(2.2969999313354492D));
            this.grphHandlingTimePhone.Name = "grphHandlingTimePhone";
            this.grphHandlingTimePhone.NoDataMessage = "";
            this.grphHandlingTimePhone.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.grphHandlingTimePhone.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphHandlingTimePhone.NoDataStyle.Font.Name = "Century Gothic";
            this.grphHandlingTimePhone.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphHandlingTimePhone.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphHandlingTimePhone.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphHandlingTimePhone.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphHandlingTimePhone.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphHandlingTimePhone.Series.Add(this.barSeries4);
            this.grphHandlingTimePhone.SeriesGroups.Add(graphGroup14);
            this.grphHandlingTimePhone.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(9.1300001144409178D), Telerik.Reporting.Drawing.Unit.Cm(4.6100001335144052D));
            this.grphHandlingTimePhone.Style.Font.Name = "Century Gothic";
            this.grphHandlingTimePhone.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.grphHandlingTimePhone.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimePhone.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimePhone.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimePhone.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            graphTitle4.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphTitle4.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle4.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle4.Style.Visible = false;
            graphTitle4.Text = "graph2";
            this.grphHandlingTimePhone.Titles.Add(graphTitle4);
            this.polarCoordinateSystem3.AngularAxis = this.graphAxis48;
            this.polarCoordinateSystem3.Name = "polarCoordinateSystem3";
            this.polarCoordinateSystem3.RadialAxis = this.graphAxis47;
            this.graphAxis48.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis48.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis48.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis48.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis48.MinorGridLineStyle.Visible = false;
            this.graphAxis48.Name = "GraphAxis2";
            this.graphAxis48.Scale = numericalScale7;
            this.graphAxis48.Style.Visible = false;
            this.graphAxis47.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis47.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis47.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis47.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis47.MinorGridLineStyle.Visible = false;
            this.graphAxis47.Name = "GraphAxis1";
            categoryScale4.SpacingSlotCount = 0;
            this.graphAxis47.Scale = categoryScale4;
            this.graphAxis47.Style.Visible = false;
            this.barSeries4.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Clustered;
            this.barSeries4.CategoryGroup = graphGroup13;
            this.barSeries4.CoordinateSystem = this.polarCoordinateSystem3;
            this.barSeries4.DataPointLabel = "= Fields.Value";
            this.barSeries4.LegendItem.Value = "= Fields.Period";
            graphGroup14.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            graphGroup14.Name = "srsGrpPhoneChannel";
            this.barSeries4.SeriesGroup = graphGroup14;
            this.barSeries4.X = "= Fields.Value";
            this.tblHandlingTimePhone.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerHandlingTimeNormTableDataForPhone"));
            this.tblHandlingTimePhone.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.7630000114440918D)));
            this.tblHandlingTimePhone.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.3039999008178711D)));
            this.tblHandlingTimePhone.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.6059999465942383D)));
            this.tblHandlingTimePhone.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.68300008773803711D)));
            this.tblHandlingTimePhone.Body.SetCellContent(0, 0, this.textBox20);
            this.tblHandlingTimePhone.Body.SetCellContent(0, 1, this.textBox23);
            this.tblHandlingTimePhone.Body.SetCellContent(0, 2, this.textBox26);
            group3.ReportItem = this.textBox24;
            group4.ReportItem = this.textBox25;
            group5.Name = "group2";
            group5.ReportItem = this.textBox17;
            this.tblHandlingTimePhone.ColumnGroups.Add(group3);
            this.tblHandlingTimePhone.ColumnGroups.Add(group4);
            this.tblHandlingTimePhone.ColumnGroups.Add(group5);
            this.tblHandlingTimePhone.DataSource = null;
            this.tblHandlingTimePhone.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox20,
            this.textBox23,
            this.textBox26,
            this.textBox24,
            this.textBox25,
            this.textBox17});
            this.tblHandlingTimePhone.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23800000548362732D), Telerik.Reporting.Drawing.Unit.Cm(2.2969999313354492D));
            this.tblHandlingTimePhone.Name = "tblHandlingTimePhone";
            group6.Name = "group1";
            group7.ChildGroups.Add(group6);
            group7.Groupings.Add(new Telerik.Reporting.Grouping(null));
            group7.Name = "Detail";
            this.tblHandlingTimePhone.RowGroups.Add(group7);
            this.tblHandlingTimePhone.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(9.6730003356933594D), Telerik.Reporting.Drawing.Unit.Cm(1.4450000524520874D));
            this.tblHandlingTimePhone.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblHandlingTimePhone.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblHandlingTimePhone.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblHandlingTimePhone.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Double;
            this.tblHandlingTimePhone.Style.Font.Name = "Century Gothic";
            this.tblHandlingTimePhone.StyleName = "Normal.TableNormal";
            this.textBox20.Name = "textBox20";
            this.textBox20.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.7630000114440918D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
            this.textBox20.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox20.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox20.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox20.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Double;
            this.textBox20.Style.Font.Name = "Century Gothic";
            this.textBox20.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox20.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox20.StyleName = "Normal.TableBody";
            this.textBox20.Value = "= Fields.Value";
            this.textBox23.Name = "textBox23";
            this.textBox23.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.3039999008178711D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
            this.textBox23.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox23.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox23.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox23.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Double;
            this.textBox23.Style.Font.Name = "Century Gothic";
            this.textBox23.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox23.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox23.StyleName = "Normal.TableBody";
            this.textBox23.Value = "= Fields.Value1";
            this.textBox26.Name = "textBox26";
            this.textBox26.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.6059999465942383D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
            this.textBox26.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox26.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox26.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox26.Style.Font.Name = "Century Gothic";
            this.textBox26.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox26.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox26.StyleName = "Normal.TableBody";
            this.textBox26.Value = "= Fields.Value2";
            this.shape4.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.76200002431869507D));
            this.shape4.Name = "shape4";
            this.shape4.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape4.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.071999996900558472D));
            this.shape4.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape4.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtHandlingTimePhoneTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.093999996781349182D), Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D));
            this.txtHandlingTimePhoneTitle.Name = "txtHandlingTimePhoneTitle";
            this.txtHandlingTimePhoneTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.474999904632568D), Telerik.Reporting.Drawing.Unit.Inch(0.20000000298023224D));
            this.txtHandlingTimePhoneTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtHandlingTimePhoneTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtHandlingTimePhoneTitle.Style.Font.Strikeout = false;
            this.txtHandlingTimePhoneTitle.Style.Font.Underline = false;
            this.txtHandlingTimePhoneTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtHandlingTimePhoneTitle.Value = "Contacts handling time [Phone channel]";
            this.txtHandlingTimePhoneDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23800000548362732D), Telerik.Reporting.Drawing.Unit.Cm(1D));
            this.txtHandlingTimePhoneDescription.Name = "txtHandlingTimePhoneDescription";
            this.txtHandlingTimePhoneDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.049999237060547D), Telerik.Reporting.Drawing.Unit.Cm(1.0160000324249268D));
            this.txtHandlingTimePhoneDescription.Style.Font.Name = "Century Gothic";
            this.txtHandlingTimePhoneDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtHandlingTimePhoneDescription.Value = resources.GetString("txtHandlingTimePhoneDescription.Value");
            this.panelPhoneMetric.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtPhoneMetricDescription,
            this.txtPhoneMetricTitle,
            this.shape13,
            this.tblPhoneMetric,
            this.grphPhoneMetric,
            this.txtPhoneCallInsightHeader,
            this.shape33,
            this.tblPhoneInsights,
            this.txtPhoneCallInsightDescription});
            this.panelPhoneMetric.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(3.3550000190734863D));
            this.panelPhoneMetric.Name = "panelPhoneMetric";
            this.panelPhoneMetric.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.663999557495117D), Telerik.Reporting.Drawing.Unit.Cm(12.378000259399414D));
            this.panelPhoneMetric.Style.Visible = true;
            this.txtPhoneMetricDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23800000548362732D), Telerik.Reporting.Drawing.Unit.Cm(0.97899997234344482D));
            this.txtPhoneMetricDescription.Name = "txtPhoneMetricDescription";
            this.txtPhoneMetricDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.049999237060547D), Telerik.Reporting.Drawing.Unit.Cm(1.0160000324249268D));
            this.txtPhoneMetricDescription.Style.Font.Name = "Century Gothic";
            this.txtPhoneMetricDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtPhoneMetricDescription.Value = "Phone metric description";
            this.txtPhoneMetricTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.093999996781349182D), Telerik.Reporting.Drawing.Unit.Inch(0.08299999684095383D));
            this.txtPhoneMetricTitle.Name = "txtPhoneMetricTitle";
            this.txtPhoneMetricTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.474999904632568D), Telerik.Reporting.Drawing.Unit.Inch(0.20000000298023224D));
            this.txtPhoneMetricTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtPhoneMetricTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtPhoneMetricTitle.Style.Font.Strikeout = false;
            this.txtPhoneMetricTitle.Style.Font.Underline = false;
            this.txtPhoneMetricTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtPhoneMetricTitle.Value = "Phone Metric";
            this.shape13.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.76200002431869507D));
            this.shape13.Name = "shape13";
            this.shape13.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape13.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.071999996900558472D));
            this.shape13.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape13.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.tblPhoneMetric.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.PhoneTopic"));
            this.tblPhoneMetric.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.2290000915527344D)));
            this.tblPhoneMetric.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.7780003547668457D)));
            this.tblPhoneMetric.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.2910003662109375D)));
            this.tblPhoneMetric.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.68300008773803711D)));
            this.tblPhoneMetric.Body.SetCellContent(0, 0, this.textBox84);
            this.tblPhoneMetric.Body.SetCellContent(0, 1, this.textBox89);
            this.tblPhoneMetric.Body.SetCellContent(0, 2, this.textBox310);
            group8.ReportItem = this.textBox87;
            group9.Name = "group5";
            group9.ReportItem = this.textBox70;
            group10.Name = "group25";
            group10.ReportItem = this.textBox309;
            this.tblPhoneMetric.ColumnGroups.Add(group8);
            this.tblPhoneMetric.ColumnGroups.Add(group9);
            this.tblPhoneMetric.ColumnGroups.Add(group10);
            this.tblPhoneMetric.DataSource = null;
            this.tblPhoneMetric.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox84,
            this.textBox89,
            this.textBox310,
            this.textBox87,
            this.textBox70,
            this.textBox309});
            this.tblPhoneMetric.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.11800000071525574D), Telerik.Reporting.Drawing.Unit.Cm(2.6400001049041748D));
            this.tblPhoneMetric.Name = "tblPhoneMetric";
            group11.Groupings.Add(new Telerik.Reporting.Grouping(null));
            group11.Name = "Detail";
            this.tblPhoneMetric.RowGroups.Add(group11);
            this.tblPhoneMetric.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(11.29800033569336D), Telerik.Reporting.Drawing.Unit.Cm(1.4450000524520874D));
            this.tblPhoneMetric.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblPhoneMetric.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblPhoneMetric.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblPhoneMetric.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Double;
            this.tblPhoneMetric.Style.Font.Name = "Century Gothic";
            this.tblPhoneMetric.StyleName = "Normal.TableNormal";
            this.textBox84.KeepTogether = true;
            this.textBox84.Name = "textBox84";
            this.textBox84.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.2290000915527344D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
            this.textBox84.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox84.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox84.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox84.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Double;
            this.textBox84.Style.Font.Name = "Century Gothic";
            this.textBox84.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox84.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox84.StyleName = "Normal.TableBody";
            this.textBox84.Value = "= Fields.TotalPickedUp";
            this.textBox89.KeepTogether = true;
            this.textBox89.Name = "textBox89";
            this.textBox89.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.7780001163482666D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
            this.textBox89.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox89.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox89.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox89.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Double;
            this.textBox89.Style.Font.Name = "Century Gothic";
            this.textBox89.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox89.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox89.StyleName = "Normal.TableBody";
            this.textBox89.Value = "= Fields.ForwaredToBO";
            this.textBox310.Name = "textBox310";
            this.textBox310.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.2909998893737793D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
            this.textBox310.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox310.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox310.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox310.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Double;
            this.textBox310.Style.Font.Name = "Century Gothic";
            this.textBox310.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox310.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox310.StyleName = "Normal.TableBody";
            this.textBox310.Value = "= Fields.FTR";
            this.grphPhoneMetric.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.PhoneTopicForChart"));
            graphGroup15.Name = "ctgGrpPhoneStatus";
            this.grphPhoneMetric.CategoryGroups.Add(graphGroup15);
            this.grphPhoneMetric.CoordinateSystems.Add(this.polarCoordinateSystem7);
            this.grphPhoneMetric.DataSource = null;
            this.grphPhoneMetric.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphPhoneMetric.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphPhoneMetric.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(12.53499984741211D), Telerik.Reporting.Drawing.Unit.Cm(2.177999973297119D));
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
            this.grphPhoneMetric.Series.Add(this.barSeries10);
            this.grphPhoneMetric.SeriesGroups.Add(graphGroup16);
            this.grphPhoneMetric.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(6.919000148773193D), Telerik.Reporting.Drawing.Unit.Cm(5.6999998092651367D));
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
            this.polarCoordinateSystem7.AngularAxis = this.graphAxis42;
            this.polarCoordinateSystem7.Name = "polarCoordinateSystem7";
            this.polarCoordinateSystem7.RadialAxis = this.graphAxis41;
            this.graphAxis42.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis42.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis42.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis42.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis42.MinorGridLineStyle.Visible = false;
            this.graphAxis42.Name = "GraphAxis2";
            this.graphAxis42.Scale = numericalScale8;
            this.graphAxis42.Style.Visible = false;
            this.graphAxis41.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis41.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis41.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis41.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis41.MinorGridLineStyle.Visible = false;
            this.graphAxis41.Name = "GraphAxis1";
            categoryScale5.SpacingSlotCount = 0;
            this.graphAxis41.Scale = categoryScale5;
            this.graphAxis41.Style.Visible = false;
            this.barSeries10.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Clustered;
            this.barSeries10.CategoryGroup = graphGroup15;
            this.barSeries10.CoordinateSystem = this.polarCoordinateSystem7;
            this.barSeries10.DataPointLabel = "= Fields.Total";
            this.barSeries10.LegendItem.Value = "= Fields.Value";
            graphGroup16.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Value"));
            graphGroup16.Name = "srsGrpPhoneStatus";
            this.barSeries10.SeriesGroup = graphGroup16;
            this.barSeries10.X = "= Fields.Total";
            this.txtPhoneCallInsightHeader.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.125D), Telerik.Reporting.Drawing.Unit.Inch(3.377000093460083D));
            this.txtPhoneCallInsightHeader.Name = "txtPhoneCallInsightHeader";
            this.txtPhoneCallInsightHeader.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.474999904632568D), Telerik.Reporting.Drawing.Unit.Inch(0.20000000298023224D));
            this.txtPhoneCallInsightHeader.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtPhoneCallInsightHeader.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtPhoneCallInsightHeader.Style.Font.Strikeout = false;
            this.txtPhoneCallInsightHeader.Style.Font.Underline = false;
            this.txtPhoneCallInsightHeader.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtPhoneCallInsightHeader.Value = "Phone call insight";
            this.shape33.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.10599999874830246D), Telerik.Reporting.Drawing.Unit.Cm(9.1070003509521484D));
            this.shape33.Name = "shape33";
            this.shape33.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape33.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.071999996900558472D));
            this.shape33.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape33.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.tblPhoneInsights.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.PhoneCallInsights"));
            this.tblPhoneInsights.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.3770003318786621D)));
            this.tblPhoneInsights.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.7139995098114014D)));
            this.tblPhoneInsights.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.2230000495910645D)));
            this.tblPhoneInsights.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.2280001640319824D)));
            this.tblPhoneInsights.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.608999490737915D)));
            this.tblPhoneInsights.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.68300008773803711D)));
            this.tblPhoneInsights.Body.SetCellContent(0, 0, this.textBox311);
            this.tblPhoneInsights.Body.SetCellContent(0, 2, this.textBox312);
            this.tblPhoneInsights.Body.SetCellContent(0, 3, this.textBox313);
            this.tblPhoneInsights.Body.SetCellContent(0, 4, this.textBox314);
            this.tblPhoneInsights.Body.SetCellContent(0, 1, this.textBox321);
            group12.ReportItem = this.textBox320;
            group13.Name = "group26";
            group13.ReportItem = this.textBox319;
            group14.Name = "group";
            group14.ReportItem = this.textBox316;
            group15.Name = "group5";
            group15.ReportItem = this.textBox317;
            group16.Name = "group25";
            group16.ReportItem = this.textBox318;
            this.tblPhoneInsights.ColumnGroups.Add(group12);
            this.tblPhoneInsights.ColumnGroups.Add(group13);
            this.tblPhoneInsights.ColumnGroups.Add(group14);
            this.tblPhoneInsights.ColumnGroups.Add(group15);
            this.tblPhoneInsights.ColumnGroups.Add(group16);
            this.tblPhoneInsights.DataSource = null;
            this.tblPhoneInsights.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox311,
            this.textBox312,
            this.textBox313,
            this.textBox314,
            this.textBox321,
            this.textBox320,
            this.textBox319,
            this.textBox316,
            this.textBox317,
            this.textBox318});
            this.tblPhoneInsights.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.31700000166893005D), Telerik.Reporting.Drawing.Unit.Cm(10.652000427246094D));
            this.tblPhoneInsights.Name = "tblPhoneInsights";
            group17.Groupings.Add(new Telerik.Reporting.Grouping(null));
            group17.Name = "Detail";
            this.tblPhoneInsights.RowGroups.Add(group17);
            this.tblPhoneInsights.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.150999069213867D), Telerik.Reporting.Drawing.Unit.Cm(1.4450000524520874D));
            this.tblPhoneInsights.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblPhoneInsights.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblPhoneInsights.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblPhoneInsights.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Double;
            this.tblPhoneInsights.Style.Font.Name = "Century Gothic";
            this.tblPhoneInsights.StyleName = "Normal.TableNormal";
            this.textBox311.KeepTogether = true;
            this.textBox311.Name = "textBox311";
            this.textBox311.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.3769998550415039D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
            this.textBox311.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox311.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox311.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox311.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Double;
            this.textBox311.Style.Font.Name = "Century Gothic";
            this.textBox311.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox311.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox311.StyleName = "Normal.TableBody";
            this.textBox311.Value = "= Fields.CallingTime";
            this.textBox312.KeepTogether = true;
            this.textBox312.Name = "textBox312";
            this.textBox312.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.2230000495910645D), Telerik.Reporting.Drawing.Unit.Cm(0.68300008773803711D));
            this.textBox312.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox312.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox312.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox312.Style.Font.Name = "Century Gothic";
            this.textBox312.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox312.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox312.StyleName = "Normal.TableBody";
            this.textBox312.Value = "= Fields.HoldTime";
            this.textBox313.KeepTogether = true;
            this.textBox313.Name = "textBox313";
            this.textBox313.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.2279999256134033D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
            this.textBox313.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox313.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox313.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox313.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Double;
            this.textBox313.Style.Font.Name = "Century Gothic";
            this.textBox313.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox313.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox313.StyleName = "Normal.TableBody";
            this.textBox313.Value = "= Fields.AfterWorkTime";
            this.textBox314.Name = "textBox314";
            this.textBox314.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.6089999675750732D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
            this.textBox314.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox314.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox314.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox314.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Double;
            this.textBox314.Style.Font.Name = "Century Gothic";
            this.textBox314.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox314.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox314.StyleName = "Normal.TableBody";
            this.textBox314.Value = "= Fields.HandlingTime";
            this.textBox321.KeepTogether = true;
            this.textBox321.Name = "textBox321";
            this.textBox321.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.7139999866485596D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
            this.textBox321.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox321.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox321.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox321.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Double;
            this.textBox321.Style.Font.Name = "Century Gothic";
            this.textBox321.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox321.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox321.StyleName = "Normal.TableBody";
            this.textBox321.Value = "= Fields.TalkingTime";
            this.txtPhoneCallInsightDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.31700000166893005D), Telerik.Reporting.Drawing.Unit.Cm(9.34000015258789D));
            this.txtPhoneCallInsightDescription.Name = "txtPhoneCallInsightDescription";
            this.txtPhoneCallInsightDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.049999237060547D), Telerik.Reporting.Drawing.Unit.Cm(1.0160000324249268D));
            this.txtPhoneCallInsightDescription.Style.Font.Name = "Century Gothic";
            this.txtPhoneCallInsightDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtPhoneCallInsightDescription.Value = "Phone call insight description";
            this.panelEmail.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.panelHandlingTimeEmail,
            this.panelEmailWorking,
            this.panelEmailContactSummary,
            this.panelEmailHandlingSummary,
            this.panelCompletedEmail});
            this.panelEmail.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.041999999433755875D), Telerik.Reporting.Drawing.Unit.Inch(18.33099937438965D));
            this.panelEmail.Name = "panelEmail";
            this.panelEmail.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.836000442504883D), Telerik.Reporting.Drawing.Unit.Cm(27.600000381469727D));
            this.panelHandlingTimeEmail.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtTotalEmailContacts,
            this.tblHandlingTimeEmail,
            this.grphHandlingTimeEmail,
            this.shape5,
            this.txtHandlingTimeEmailTitle,
            this.txtHandlingTimeEmailDescription});
            this.panelHandlingTimeEmail.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.004999999888241291D), Telerik.Reporting.Drawing.Unit.Inch(0.08299999684095383D));
            this.panelHandlingTimeEmail.Name = "panelHandlingTimeEmail";
            this.panelHandlingTimeEmail.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.570999145507812D), Telerik.Reporting.Drawing.Unit.Cm(7.388999938964844D));
            this.txtTotalEmailContacts.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23800000548362732D), Telerik.Reporting.Drawing.Unit.Cm(4.043000221252441D));
            this.txtTotalEmailContacts.Name = "txtTotalEmailContacts";
            this.txtTotalEmailContacts.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.3819999694824219D), Telerik.Reporting.Drawing.Unit.Cm(0.50800001621246338D));
            this.txtTotalEmailContacts.Style.Font.Name = "Century Gothic";
            this.txtTotalEmailContacts.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtTotalEmailContacts.Value = resources.GetString("txtTotalEmailContacts.Value");
            this.tblHandlingTimeEmail.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerHandlingTimeNormTableDataForEmail"));
            this.tblHandlingTimeEmail.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.7630000114440918D)));
            this.tblHandlingTimeEmail.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.3039999008178711D)));
            this.tblHandlingTimeEmail.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.6059999465942383D)));
            this.tblHandlingTimeEmail.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.68300008773803711D)));
            this.tblHandlingTimeEmail.Body.SetCellContent(0, 0, this.textBox47);
            this.tblHandlingTimeEmail.Body.SetCellContent(0, 1, this.textBox48);
            this.tblHandlingTimeEmail.Body.SetCellContent(0, 2, this.textBox49);
            group18.ReportItem = this.textBox59;
            group19.ReportItem = this.textBox60;
            group20.Name = "group2";
            group20.ReportItem = this.textBox61;
            this.tblHandlingTimeEmail.ColumnGroups.Add(group18);
            this.tblHandlingTimeEmail.ColumnGroups.Add(group19);
            this.tblHandlingTimeEmail.ColumnGroups.Add(group20);
            this.tblHandlingTimeEmail.DataSource = null;
            this.tblHandlingTimeEmail.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox47,
            this.textBox48,
            this.textBox49,
            this.textBox59,
            this.textBox60,
            this.textBox61});
            this.tblHandlingTimeEmail.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23800000548362732D), Telerik.Reporting.Drawing.Unit.Cm(2.322999954223633D));
            this.tblHandlingTimeEmail.Name = "tblHandlingTimeEmail";
        }
    }
}
