using System;
using System.Collections.Generic;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;
using System.Xml.Serialization;

namespace Dorneno.Kcs.Reports.Native
{
    public partial class GeneralMonthlyReport : Telerik.Reporting.Report
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializePopularTagsAndPageFooter()
        {
            Telerik.Reporting.GraphGroup graphGroup1 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.Drawing.ColorPalette colorPalette1 = new Telerik.Reporting.Drawing.ColorPalette();
            Telerik.Reporting.GraphTitle graphTitle7 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.NumericalScale numericalScale29 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale53 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.GraphGroup graphGroup2 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.NumericalScale numericalScale30 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale54 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale31 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale55 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale32 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale56 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale33 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale57 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale34 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale58 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale35 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale59 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.CategoryScale categoryScale61 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale37 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.TableGroup tableGroup3 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.NumericalScale numericalScale38 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale62 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.CategoryScale categoryScale63 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale39 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale64 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale40 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale65 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale41 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.NumericalScale numericalScale42 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale66 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.CategoryScale categoryScale67 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale43 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.NumericalScale numericalScale44 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale68 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale45 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale69 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale46 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale70 = new Telerik.Reporting.CategoryScale();

            #region textBoxes

            // Contacts handling time (counter channel) title
            this.txtHandlingTimeCounterTitle.Style.Font.Strikeout = false;
            this.txtHandlingTimeCounterTitle.Style.Font.Underline = false;
            this.txtHandlingTimeCounterTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtHandlingTimeCounterTitle.Value = "Contacts handling time [Counter channel]";

            // txtHandlingTimeCounterDescription - Contacts handling time (counter channel) description
            this.txtHandlingTimeCounterDescription.Location = new Telerik.Reporting.Drawing.PointU(Unit.Cm(0.2381249964237213), Unit.Cm(1.0001262426376343));
            this.txtHandlingTimeCounterDescription.Name = "txtHandlingTimeCounterDescription";
            this.txtHandlingTimeCounterDescription.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(19.050003051757812), Unit.Cm(1.0160002708435059));
            this.txtHandlingTimeCounterDescription.Style.Font.Name = "Century Gothic";
            this.txtHandlingTimeCounterDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9);
            this.txtHandlingTimeCounterDescription.Value = "Contacts handling time (counter channel) description";

            // txtPopularTagsDescription
            this.txtPopularTagsDescription.Location = new Telerik.Reporting.Drawing.PointU(Unit.Cm(0.2381249964237213), Unit.Cm(0.9789583086967468));
            this.txtPopularTagsDescription.Name = "txtPopularTagsDescription";
            this.txtPopularTagsDescription.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(19.050003051757812), Unit.Cm(1.0160002708435059));
            this.txtPopularTagsDescription.Style.Font.Name = "Century Gothic";
            this.txtPopularTagsDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9);
            this.txtPopularTagsDescription.Value = "Popular Themepages description";

            // Popular Tags title
            this.txtPopularTagsTitle.Location = new Telerik.Reporting.Drawing.PointU(Unit.Inch(0.09375), Unit.Inch(0.0833333358168602));
            this.txtPopularTagsTitle.Name = "txtPopularTagsTitle";
            this.txtPopularTagsTitle.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Inch(7.475039005279541), Unit.Inch(0.20000021159648895));
            this.txtPopularTagsTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtPopularTagsTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14);
            this.txtPopularTagsTitle.Style.Font.Strikeout = false;
            this.txtPopularTagsTitle.Style.Font.Underline = false;
            this.txtPopularTagsTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtPopularTagsTitle.Value = "Popular Tags";

            // shape38
            this.shape38.Location = new Telerik.Reporting.Drawing.PointU(Unit.Cm(0D), Unit.Cm(0.7619996666908264));
            this.shape38.Name = "shape38";
            this.shape38.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape38.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(19.558000564575195), Unit.Inch(0.07200463861227036));
            this.shape38.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape38.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));

            // panelPopularTags
            this.panelPopularTags.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtPopularTagsDescription,
            this.txtPopularTagsTitle,
            this.shape38,
            this.grphPopularTags});
            this.panelPopularTags.Location = new Telerik.Reporting.Drawing.PointU(Unit.Inch(0D), Unit.Inch(98.58268737792969));
            this.panelPopularTags.Name = "panelPopularTags";
            this.panelPopularTags.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(19.571083068847656), Unit.Cm(21.899999618530273));

            #endregion

            #region graphs

            // grphPopularTags
            this.grphPopularTags.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.TopPopularTagItemList"));
            graphGroup1.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Title"));
            graphGroup1.Name = "titleGroup";
            graphGroup1.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Count", Telerik.Reporting.SortDirection.Asc));
            this.grphPopularTags.CategoryGroups.Add(graphGroup1);
            colorPalette1.Colors.Add(System.Drawing.Color.SteelBlue);
            colorPalette1.Colors.Add(System.Drawing.Color.SkyBlue);
            this.grphPopularTags.ColorPalette = colorPalette1;
            this.grphPopularTags.CoordinateSystems.Add(this.cartesianCoordinateSystem12);
            this.grphPopularTags.DataSource = null;
            this.grphPopularTags.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphPopularTags.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphPopularTags.Location = new Telerik.Reporting.Drawing.PointU(Unit.Cm(0.00010001560440286994), Unit.Cm(1.9951494932174683));
            this.grphPopularTags.Name = "grphPopularTags";
            this.grphPopularTags.NoDataMessage = "";
            this.grphPopularTags.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.grphPopularTags.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphPopularTags.NoDataStyle.Font.Name = "Century Gothic";
            this.grphPopularTags.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphPopularTags.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphPopularTags.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphPopularTags.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphPopularTags.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphPopularTags.Series.Add(this.barSeries18);
            this.grphPopularTags.SeriesGroups.Add(graphGroup2);
            this.grphPopularTags.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(19.557899475097656), Unit.Cm(18.540000915527344));
            this.grphPopularTags.Style.Font.Name = "Century Gothic";
            this.grphPopularTags.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.grphPopularTags.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPopularTags.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPopularTags.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPopularTags.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            graphTitle7.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphTitle7.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle7.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle7.Style.Visible = false;
            graphTitle7.Text = "graph1";
            this.grphPopularTags.Titles.Add(graphTitle7);
            this.cartesianCoordinateSystem12.Name = "cartesianCoordinateSystem7";
            this.cartesianCoordinateSystem12.XAxis = this.graphAxis79;
            this.cartesianCoordinateSystem12.YAxis = this.graphAxis80;
            this.graphAxis79.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis79.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis79.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis79.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis79.MinorGridLineStyle.Visible = false;
            this.graphAxis79.Name = "graphAxis59";
            this.graphAxis79.Scale = numericalScale29;
            this.graphAxis80.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis80.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis80.MaxSize = Telerik.Reporting.Drawing.Unit.Inch(2.5D);
            this.graphAxis80.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis80.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis80.MinorGridLineStyle.Visible = false;
            this.graphAxis80.Name = "graphAxis60";
            this.graphAxis80.Scale = categoryScale53;
            this.barSeries18.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked;
            this.barSeries18.CategoryGroup = graphGroup1;
            this.barSeries18.CoordinateSystem = this.cartesianCoordinateSystem12;
            this.barSeries18.DataPointLabel = "= (Fields.Count)";
            this.barSeries18.DataPointLabelAlignment = Telerik.Reporting.BarDataPointLabelAlignment.OutsideColumn;
            this.barSeries18.DataPointLabelStyle.Font.Bold = true;
            this.barSeries18.DataPointLabelStyle.Visible = true;
            this.barSeries18.DataPointStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.barSeries18.DataPointStyle.Visible = true;
            this.barSeries18.LegendItem.Style.Visible = false;
            this.barSeries18.LegendItem.Value = "= Fields.Title";
            this.barSeries18.Name = "barSeries11";
            graphGroup2.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Title"));
            graphGroup2.Name = "titleGroup1";
            graphGroup2.Sortings.Add(new Telerik.Reporting.Sorting("=Fields.Count", Telerik.Reporting.SortDirection.Asc));
            this.barSeries18.SeriesGroup = graphGroup2;
            this.barSeries18.X = "= (Fields.Count)";
            this.graphAxis63.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis63.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis63.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis63.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis63.MinorGridLineStyle.Visible = false;
            this.graphAxis63.Name = "GraphAxis2";
            this.graphAxis63.Scale = numericalScale30;
            this.graphAxis63.Style.Visible = false;
            this.graphAxis64.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis64.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis64.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis64.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis64.MinorGridLineStyle.Visible = false;
            this.graphAxis64.Name = "GraphAxis1";
            categoryScale54.SpacingSlotCount = 0;
            this.graphAxis64.Scale = categoryScale54;
            this.graphAxis64.Style.Visible = false;

            #endregion

            #region SampleData

            this.SampleData.DataMember = "GetSampleData";
            this.SampleData.DataSource = typeof(Dorneno.Kcs.Reports.DataSource.SampleHandler);
            this.SampleData.Name = "SampleData";

            #endregion

            #region GraphAxis

            this.graphAxis17.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis17.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis17.MajorGridLineStyle.Visible = false;
            this.graphAxis17.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis17.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis17.MinorGridLineStyle.Visible = false;
            this.graphAxis17.Name = "graphAxis17";
            this.graphAxis17.Scale = numericalScale31;
            this.graphAxis17.Style.Visible = false;
            this.graphAxis18.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis18.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis18.MajorGridLineStyle.Visible = false;
            this.graphAxis18.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis18.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis18.MinorGridLineStyle.Visible = false;
            this.graphAxis18.Name = "graphAxis18";
            categoryScale55.PositionMode = Telerik.Reporting.AxisPositionMode.OnTicks;
            categoryScale55.SpacingSlotCount = 0;
            this.graphAxis18.Scale = categoryScale55;
            this.graphAxis18.Style.Visible = false;

            this.graphAxis23.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis23.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis23.MajorGridLineStyle.Visible = false;
            this.graphAxis23.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis23.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis23.MinorGridLineStyle.Visible = false;
            this.graphAxis23.Name = "graphAxis17";
            this.graphAxis23.Scale = numericalScale32;
            this.graphAxis23.Style.Visible = false;
            this.graphAxis24.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis24.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis24.MajorGridLineStyle.Visible = false;
            this.graphAxis24.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis24.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis24.MinorGridLineStyle.Visible = false;
            this.graphAxis24.Name = "graphAxis18";
            categoryScale56.PositionMode = Telerik.Reporting.AxisPositionMode.OnTicks;
            categoryScale56.SpacingSlotCount = 0;
            this.graphAxis24.Scale = categoryScale56;
            this.graphAxis24.Style.Visible = false;
            this.graphAxis27.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis27.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis27.MajorGridLineStyle.Visible = false;
            this.graphAxis27.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis27.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis27.MinorGridLineStyle.Visible = false;
            this.graphAxis27.Name = "graphAxis27";
            this.graphAxis27.Scale = numericalScale33;
            this.graphAxis27.Style.Visible = false;
            this.graphAxis28.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis28.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis28.MajorGridLineStyle.Visible = false;
            this.graphAxis28.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis28.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis28.MinorGridLineStyle.Visible = false;
            this.graphAxis28.Name = "graphAxis28";
            categoryScale57.PositionMode = Telerik.Reporting.AxisPositionMode.OnTicks;
            categoryScale57.SpacingSlotCount = 0;
            this.graphAxis28.Scale = categoryScale57;
            this.graphAxis28.Style.Visible = false;
            this.graphAxis13.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis13.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis13.MajorGridLineStyle.Visible = false;
            this.graphAxis13.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis13.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis13.MinorGridLineStyle.Visible = false;
            this.graphAxis13.Name = "graphAxis13";
            this.graphAxis13.Scale = numericalScale34;
            this.graphAxis13.Style.Visible = false;
            this.graphAxis14.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis14.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis14.MajorGridLineStyle.Visible = false;
            this.graphAxis14.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis14.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis14.MinorGridLineStyle.Visible = false;
            this.graphAxis14.Name = "graphAxis14";
            categoryScale58.PositionMode = Telerik.Reporting.AxisPositionMode.OnTicks;
            categoryScale58.SpacingSlotCount = 0;
            this.graphAxis14.Scale = categoryScale58;
            this.graphAxis14.Style.Visible = false;
            this.graphAxis15.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis15.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis15.MajorGridLineStyle.Visible = false;
            this.graphAxis15.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis15.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis15.MinorGridLineStyle.Visible = false;
            this.graphAxis15.Name = "graphAxis13";
            this.graphAxis15.Scale = numericalScale35;
            this.graphAxis15.Style.Visible = false;
            this.graphAxis16.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis16.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis16.MajorGridLineStyle.Visible = false;
            this.graphAxis16.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis16.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis16.MinorGridLineStyle.Visible = false;
            this.graphAxis16.Name = "graphAxis14";
            categoryScale59.PositionMode = Telerik.Reporting.AxisPositionMode.OnTicks;
            categoryScale59.SpacingSlotCount = 0;
            this.graphAxis16.Scale = categoryScale59;
            this.graphAxis16.Style.Visible = false;

            #endregion

            #region Textbox

            this.textBox31.Name = "textBox31";
            this.textBox31.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(3.762524366378784), Unit.Cm(0.6826256513595581));
            this.textBox31.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox31.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox31.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox31.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox31.Style.Font.Name = "Century Gothic";
            this.textBox31.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox31.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox31.StyleName = "Normal.TableBody";
            this.textBox31.Value = "= Fields.Value";

            this.textBox32.Name = "textBox32";
            this.textBox32.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(3.3044931888580322), Unit.Cm(0.6826256513595581));
            this.textBox32.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox32.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox32.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox32.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox32.Style.Font.Name = "Century Gothic";
            this.textBox32.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox32.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox32.StyleName = "Normal.TableBody";
            this.textBox32.Value = "= Fields.Value1";

            this.textBox33.Name = "textBox33";
            this.textBox33.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(2.606149196624756), Unit.Cm(0.6826256513595581));
            this.textBox33.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox33.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox33.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox33.Style.Font.Name = "Century Gothic";
            this.textBox33.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox33.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox33.StyleName = "Normal.TableBody";
            this.textBox33.Value = "= (Fields.Value + Fields.Value1)";

            this.textBox27.Name = "textBox27";
            this.textBox27.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(12.708845138549805), Unit.Cm(0.6826252937316895));
            this.textBox27.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox27.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox27.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox27.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox27.Style.Font.Name = "Century Gothic";
            this.textBox27.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox27.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox27.StyleName = "Normal.TableBody";
            this.textBox27.Value = "= Fields.Topic";

            this.textBox36.Name = "textBox36";
            this.textBox36.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(2.866346836090088), Unit.Cm(0.6826252937316895));
            this.textBox36.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox36.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox36.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox36.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox36.Style.Font.Name = "Century Gothic";
            this.textBox36.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox36.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox36.StyleName = "Normal.TableBody";
            this.textBox36.Value = "= Fields.Total";

            this.textBox37.Name = "textBox37";
            this.textBox37.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(3.4324777126312256), Unit.Cm(0.6826252937316895));
            this.textBox37.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox37.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox37.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox37.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox37.Style.Font.Name = "Century Gothic";
            this.textBox37.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox37.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox37.StyleName = "Normal.TableBody";
            this.textBox37.Value = "= Fields.Percentage";

            this.textBox28.Name = "textBox28";
            this.textBox28.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(3.762524366378784), Unit.Cm(0.6826256513595581));
            this.textBox28.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox28.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox28.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox28.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox28.Style.Font.Name = "Century Gothic";
            this.textBox28.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox28.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox28.StyleName = "Normal.TableBody";
            this.textBox28.Value = "= Fields.Value";

            this.textBox29.Name = "textBox29";
            this.textBox29.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(3.3044931888580322), Unit.Cm(0.6826256513595581));
            this.textBox29.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox29.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox29.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox29.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox29.Style.Font.Name = "Century Gothic";
            this.textBox29.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox29.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox29.StyleName = "Normal.TableBody";
            this.textBox29.Value = "= Fields.Value1";

            this.textBox30.Name = "textBox30";
            this.textBox30.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(2.606149196624756), Unit.Cm(0.6826256513595581));
            this.textBox30.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox30.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox30.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox30.Style.Font.Name = "Century Gothic";
            this.textBox30.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox30.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox30.StyleName = "Normal.TableBody";
            this.textBox30.Value = "= (Fields.Value + Fields.Value1)";

            this.textBox34.Name = "textBox34";
            this.textBox34.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(12.708845138549805), Unit.Cm(0.6826252937316895));
            this.textBox34.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox34.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox34.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox34.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox34.Style.Font.Name = "Century Gothic";
            this.textBox34.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox34.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox34.StyleName = "Normal.TableBody";
            this.textBox34.Value = "= Fields.Topic";

            this.textBox35.Name = "textBox35";
            this.textBox35.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(2.866346836090088), Unit.Cm(0.6826252937316895));
            this.textBox35.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox35.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox35.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox35.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox35.Style.Font.Name = "Century Gothic";
            this.textBox35.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox35.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox35.StyleName = "Normal.TableBody";
            this.textBox35.Value = "= Fields.Total";

            #endregion

            #region GraphAxis

            this.graphAxis2.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis2.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis2.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis2.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis2.MinorGridLineStyle.Visible = false;
            this.graphAxis2.Name = "graphAxis2";
            this.graphAxis2.Scale = categoryScale61;
            this.graphAxis1.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis1.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis1.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis1.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis1.MinorGridLineStyle.Visible = false;
            this.graphAxis1.Name = "graphAxis1";
            this.graphAxis1.Scale = numericalScale37;

            #endregion

            #region Report Footer

            this.footer.Height = Telerik.Reporting.Drawing.Unit.Inch(0.0520833320915699);
            this.footer.Name = "footer";

            #endregion

            #region List

            this.list3.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Unit.Cm(4.826000213623047)));
            this.list3.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Unit.Cm(3.809999942779541)));
            this.list3.Body.SetCellContent(0, 0, this.panel3);
            tableGroup3.Name = "ColumnGroup";
            this.list3.ColumnGroups.Add(tableGroup3);
            this.list3.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.panel3});
            this.list3.Location = new Telerik.Reporting.Drawing.PointU(Unit.Cm(5.588000297546387), Unit.Cm(39.904457092285156));
            this.list3.Name = "list2";

            #endregion

            #region List - Samples Count

            this.panel3.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox12,
            this.textBox13});
            this.panel3.Name = "panel3";
            this.panel3.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(4.826000213623047), Unit.Cm(3.809999942779541));

            this.textBox12.Location = new Telerik.Reporting.Drawing.PointU(Unit.Cm(0.1880008727312088), Unit.Cm(0.2540009617805481));
            this.textBox12.Name = "textBox12";
            this.textBox12.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(4.383998870849609), Unit.Cm(0.5079970359802246));
            this.textBox12.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox12.TextWrap = false;
            this.textBox12.Value = "Aantal afgehandeld";

            this.textBox13.Location = new Telerik.Reporting.Drawing.PointU(Unit.Cm(0.21166665852069855), Unit.Cm(1.0159974098205566));
            this.textBox13.Name = "textBox13";
            this.textBox13.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(4.383998870849609), Unit.Cm(2.5399999618530273));
            this.textBox13.Style.Font.Bold = true;
            this.textBox13.Style.Font.Name = "Segoe UI";
            this.textBox13.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(34D);
            this.textBox13.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox13.Value = "=Fields.Value";

            #endregion

            #region ReportSummary

            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(4.644319534301758), Unit.Cm(2.669546365737915));
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(4.644319534301758), Unit.Cm(2.669546365737915));
            this.textBox15.Name = "textBox15";
            this.textBox15.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(4.644319534301758), Unit.Cm(2.669546365737915));
            this.textBox16.Name = "textBox16";
            this.textBox16.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(4.644319534301758), Unit.Cm(2.669546365737915));

            #endregion

            #region GraphAxis

            this.graphAxis3.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis3.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis3.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis3.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis3.MinorGridLineStyle.Visible = false;
            this.graphAxis3.Name = "graphAxis3";
            this.graphAxis3.Scale = numericalScale38;

            this.graphAxis5.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis5.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis5.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis5.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis5.MinorGridLineStyle.Visible = false;
            this.graphAxis5.Name = "GraphAxis1";
            this.graphAxis5.Scale = categoryScale62;

            this.cartesianCoordinateSystem3.Name = "cartesianCoordinateSystem3";
            this.cartesianCoordinateSystem3.XAxis = this.graphAxis10;
            this.cartesianCoordinateSystem3.YAxis = this.graphAxis9;
            this.graphAxis10.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis10.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis10.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis10.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis10.MinorGridLineStyle.Visible = false;
            this.graphAxis10.Name = "graphAxis10";
            this.graphAxis10.Scale = categoryScale63;
            this.graphAxis9.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis9.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis9.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis9.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis9.MinorGridLineStyle.Visible = false;
            this.graphAxis9.Name = "graphAxis9";
            this.graphAxis9.Scale = numericalScale39;
            this.cartesianCoordinateSystem4.Name = "cartesianCoordinateSystem4";
            this.cartesianCoordinateSystem4.XAxis = this.graphAxis12;
            this.cartesianCoordinateSystem4.YAxis = this.graphAxis11;
            this.graphAxis12.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis12.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis12.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis12.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis12.MinorGridLineStyle.Visible = false;
            this.graphAxis12.Name = "graphAxis12";
            this.graphAxis12.Scale = categoryScale64;
            this.graphAxis11.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis11.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis11.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis11.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis11.MinorGridLineStyle.Visible = false;
            this.graphAxis11.Name = "graphAxis11";
            this.graphAxis11.Scale = numericalScale40;
            this.cartesianCoordinateSystem2.Name = "cartesianCoordinateSystem2";
            this.cartesianCoordinateSystem2.XAxis = this.graphAxis8;
            this.cartesianCoordinateSystem2.YAxis = this.graphAxis7;
            this.graphAxis8.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis8.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis8.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis8.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis8.MinorGridLineStyle.Visible = false;
            this.graphAxis8.Name = "graphAxis8";
            this.graphAxis8.Scale = categoryScale65;
            this.graphAxis7.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis7.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis7.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis7.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis7.MinorGridLineStyle.Visible = false;
            this.graphAxis7.Name = "graphAxis7";
            this.graphAxis7.Scale = numericalScale41;
            this.polarCoordinateSystem5.AngularAxis = this.graphAxis25;
            this.polarCoordinateSystem5.Name = "polarCoordinateSystem5";
            this.polarCoordinateSystem5.RadialAxis = this.graphAxis26;
            this.graphAxis25.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis25.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis25.MajorGridLineStyle.Visible = false;
            this.graphAxis25.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis25.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis25.MinorGridLineStyle.Visible = false;
            this.graphAxis25.Name = "graphAxis25";
            this.graphAxis25.Scale = numericalScale42;
            this.graphAxis25.Style.Visible = false;
            this.graphAxis26.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis26.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis26.MajorGridLineStyle.Visible = false;
            this.graphAxis26.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis26.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis26.MinorGridLineStyle.Visible = false;
            this.graphAxis26.Name = "graphAxis26";
            categoryScale66.PositionMode = Telerik.Reporting.AxisPositionMode.OnTicks;
            categoryScale66.SpacingSlotCount = 0d;
            this.graphAxis26.Scale = categoryScale66;
            this.graphAxis26.Style.Visible = false;
            this.cartesianCoordinateSystem8.Name = "cartesianCoordinateSystem8";
            this.cartesianCoordinateSystem8.XAxis = this.graphAxis30;
            this.cartesianCoordinateSystem8.YAxis = this.graphAxis29;
            this.graphAxis30.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis30.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis30.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis30.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis30.MinorGridLineStyle.Visible = false;
            this.graphAxis30.Name = "graphAxis30";
            this.graphAxis30.Scale = categoryScale67;
            this.graphAxis29.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis29.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis29.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis29.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis29.MinorGridLineStyle.Visible = false;
            this.graphAxis29.Name = "graphAxis29";
            this.graphAxis29.Scale = numericalScale43;
            this.graphAxis31.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis31.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis31.MajorGridLineStyle.Visible = false;
            this.graphAxis31.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis31.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis31.MinorGridLineStyle.Visible = false;
            this.graphAxis31.Name = "graphAxis31";
            this.graphAxis31.Scale = numericalScale44;
            this.graphAxis31.Style.Visible = false;
            this.graphAxis32.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis32.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis32.MajorGridLineStyle.Visible = false;
            this.graphAxis32.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis32.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis32.MinorGridLineStyle.Visible = false;
            this.graphAxis32.Name = "graphAxis32";
            categoryScale68.PositionMode = Telerik.Reporting.AxisPositionMode.OnTicks;
            categoryScale68.SpacingSlotCount = 0;
            this.graphAxis32.Scale = categoryScale68;
            this.graphAxis32.Style.Visible = false;
            this.polarCoordinateSystem8.AngularAxis = this.graphAxis33;
            this.polarCoordinateSystem8.InnerRadiusRatio = 0.3D;
            this.polarCoordinateSystem8.Name = "polarCoordinateSystem8";
            this.polarCoordinateSystem8.RadialAxis = this.graphAxis34;
            this.graphAxis33.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis33.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis33.MajorGridLineStyle.Visible = false;
            this.graphAxis33.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis33.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis33.MinorGridLineStyle.Visible = false;
            this.graphAxis33.Name = "graphAxis33";
            this.graphAxis33.Scale = numericalScale45;
            this.graphAxis33.Style.Visible = false;
            this.graphAxis34.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis34.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis34.MajorGridLineStyle.Visible = false;
            this.graphAxis34.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis34.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis34.MinorGridLineStyle.Visible = false;
            this.graphAxis34.Name = "graphAxis34";
            categoryScale69.PositionMode = Telerik.Reporting.AxisPositionMode.OnTicks;
            categoryScale69.SpacingSlotCount = 0d;
            this.graphAxis34.Scale = categoryScale69;
            this.graphAxis34.Style.Visible = false;
            this.polarCoordinateSystem9.AngularAxis = this.graphAxis35;
            this.polarCoordinateSystem9.Name = "polarCoordinateSystem9";
            this.polarCoordinateSystem9.RadialAxis = this.graphAxis36;
            this.graphAxis35.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis35.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis35.MajorGridLineStyle.Visible = false;
            this.graphAxis35.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis35.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis35.MinorGridLineStyle.Visible = false;
            this.graphAxis35.Name = "graphAxis35";
            this.graphAxis35.Scale = numericalScale46;
            this.graphAxis35.Style.Visible = false;
            this.graphAxis36.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis36.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis36.MajorGridLineStyle.Visible = false;
            this.graphAxis36.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis36.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis36.MinorGridLineStyle.Visible = false;
            this.graphAxis36.Name = "graphAxis36";
            categoryScale70.PositionMode = Telerik.Reporting.AxisPositionMode.OnTicks;
            categoryScale70.SpacingSlotCount = 0;
            this.graphAxis36.Scale = categoryScale70;
            this.graphAxis36.Style.Visible = false;
            this.polarCoordinateSystem10.AngularAxis = this.graphAxis37;

            #endregion
        }
    }
}
