using System;
using System.ComponentModel;
using System.Drawing;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;

namespace Dorneno.Kcs.Reports.Native
{
    public partial class LocationMonthlyReport : Telerik.Reporting.Report
    {
        #region Component Designer generated code
        /// <summary>
        /// Required method for telerik Reporting designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeEmployeeAndQuestionSummaries()
        {
			Telerik.Reporting.GraphGroup graphgroup9 = new Telerik.Reporting.GraphGroup();
			Telerik.Reporting.Drawing.ColorPalette colorpalette3 = new Telerik.Reporting.Drawing.ColorPalette();
			Telerik.Reporting.GraphTitle graphtitle5 = new Telerik.Reporting.GraphTitle();
			Telerik.Reporting.NumericalScale numericalscale3 = new Telerik.Reporting.NumericalScale();
			Telerik.Reporting.CategoryScale categoryscale3 = new Telerik.Reporting.CategoryScale();
			Telerik.Reporting.GraphGroup graphgroup10 = new Telerik.Reporting.GraphGroup();
			Telerik.Reporting.TableGroup tableGroup52 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.TableGroup tableGroup53 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.TableGroup tableGroup54 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.TableGroup tableGroup55 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.TableGroup tableGroup56 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.TableGroup tableGroup57 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.TableGroup tableGroup58 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.TableGroup tableGroup59 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.TableGroup tableGroup60 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.TableGroup tableGroup61 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.TableGroup tableGroup62 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.TableGroup tableGroup63 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.TableGroup tableGroup64 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.Drawing.FormattingRule formattingRule15 = new Telerik.Reporting.Drawing.FormattingRule();
			Telerik.Reporting.TableGroup tableGroup65 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.TableGroup tableGroup66 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.TableGroup tableGroup67 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.TableGroup tableGroup68 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.TableGroup tableGroup69 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.TableGroup tableGroup70 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.TableGroup tableGroup71 = new Telerik.Reporting.TableGroup();
			// 
			// grphUnsuccessfulProduct
			// 
			graphgroup9.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
			graphgroup9.Name = "titleGroup";
			graphgroup9.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Period", Telerik.Reporting.SortDirection.Asc));
			this.grphUnsuccessfulProduct.CategoryGroups.Add(graphgroup9);
			colorpalette3.Colors.Add(System.Drawing.Color.SteelBlue);
			colorpalette3.Colors.Add(System.Drawing.Color.SkyBlue);
			this.grphUnsuccessfulProduct.ColorPalette = colorpalette3;
			this.grphUnsuccessfulProduct.CoordinateSystems.Add(this.cartesianCoordinateSystem7);
			this.grphUnsuccessfulProduct.DataSource = null;
			this.grphUnsuccessfulProduct.Legend.Position = Telerik.Reporting.GraphItemPosition.RightCenter;
			this.grphUnsuccessfulProduct.Legend.Style.LineColor = System.Drawing.Color.LightGray;
			this.grphUnsuccessfulProduct.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
			this.grphUnsuccessfulProduct.Location = new Telerik.Reporting.Drawing.PointU(((Telerik.Reporting.Drawing.Unit)(Telerik.Reporting.Drawing.Unit.Cm(0D))), ((Telerik.Reporting.Drawing.Unit)(Telerik.Reporting.Drawing.Unit.Cm(2.2857906818389893D))));
			this.grphUnsuccessfulProduct.Name = "grphUnsuccessfulProduct";
			this.grphUnsuccessfulProduct.NoDataMessage = "";
			this.grphUnsuccessfulProduct.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Double;
			this.grphUnsuccessfulProduct.NoDataStyle.Color = System.Drawing.Color.Firebrick;
			this.grphUnsuccessfulProduct.NoDataStyle.Font.Name = "Century Gothic";
			this.grphUnsuccessfulProduct.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
			this.grphUnsuccessfulProduct.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.grphUnsuccessfulProduct.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			this.grphUnsuccessfulProduct.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
			this.grphUnsuccessfulProduct.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
			this.grphUnsuccessfulProduct.Series.Add(this.barSeries10);
			this.grphUnsuccessfulProduct.SeriesGroups.Add(graphgroup10);
			this.grphUnsuccessfulProduct.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.557798385620117D), Telerik.Reporting.Drawing.Unit.Cm(13.619999885559082D));
			this.grphUnsuccessfulProduct.Style.Font.Name = "Century Gothic";
			this.grphUnsuccessfulProduct.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
			this.grphUnsuccessfulProduct.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
			this.grphUnsuccessfulProduct.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
			this.grphUnsuccessfulProduct.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
			this.grphUnsuccessfulProduct.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
			graphtitle5.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
			graphtitle5.Style.LineColor = System.Drawing.Color.LightGray;
			graphtitle5.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
			graphtitle5.Style.Visible = false;
			graphtitle5.Text = "graph1";
			this.grphUnsuccessfulProduct.Titles.Add(graphtitle5);
			// 
			// cartesianCoordinateSystem7
			// 
			this.cartesianCoordinateSystem7.Name = "cartesianCoordinateSystem17";
			this.cartesianCoordinateSystem7.XAxis = this.graphAxis89;
			this.cartesianCoordinateSystem7.YAxis = this.graphAxis90;
			// 
			// graphAxis89
			// 
			this.graphAxis89.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
			this.graphAxis89.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
			this.graphAxis89.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
			this.graphAxis89.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
			this.graphAxis89.MinorGridLineStyle.Visible = false;
			this.graphAxis89.Name = "GraphAxis1";
			this.graphAxis89.Scale = numericalscale3;
			// 
			// graphAxis90
			// 
			this.graphAxis90.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
			this.graphAxis90.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
			this.graphAxis90.MaxSize = Telerik.Reporting.Drawing.Unit.Inch(2.5D);
			this.graphAxis90.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
			this.graphAxis90.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
			this.graphAxis90.MinorGridLineStyle.Visible = false;
			this.graphAxis90.Name = "GraphAxis2";
			this.graphAxis90.Scale = categoryscale3;
			// 
			// barSeries10
			// 
			this.barSeries10.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked;
			this.barSeries10.CategoryGroup = graphgroup9;
			this.barSeries10.CoordinateSystem = this.cartesianCoordinateSystem7;
			this.barSeries10.LegendItem.Value = "= Fields.Location";
			graphgroup10.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Location"));
			graphgroup10.Name = "titleGroup1";
			graphgroup10.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Location", Telerik.Reporting.SortDirection.Asc));
			this.barSeries10.SeriesGroup = graphgroup10;
			this.barSeries10.X = "= (Fields.Value)";
			// 
			// panelEmployeeSummary
			// 
			this.panelEmployeeSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.shape16,
            this.txtEmployeeSummaryTitle,
            this.txtEmployeeSummaryDescription,
            this.tblEmployeeSummary,
            this.tblQuestionWiseEmployeeSummary,
            this.txtQuestionWiseEmployeeSummaryDescription,
            this.shape19,
            this.txtQuestionWiseEmployeeSummaryTitle,
            this.tblProductWiseEmployeeSummary,
            this.txtProductWiseEmployeeSummaryDescription,
            this.shape18,
            this.txtProductWiseEmployeeSummaryTitle,
            this.txtThemepageWiseEmployeeSummaryTitle,
            this.shape20,
            this.txtThemepageWiseEmployeeSummaryDescription,
            this.tblThemepageWiseEmployeeSummary,
            this.txtQuestionAnswerWiseEmployeeSummaryTitle,
            this.txtQuestionAnswerWiseEmployeeSummaryDescription,
            this.shape23,
            this.tblQuestionAnswerWiseEmployeeSummary});
			this.panelEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.0001000221527647227D), Telerik.Reporting.Drawing.Unit.Cm(261.4059753417969D));
			this.panelEmployeeSummary.Name = "panelEmployeeSummary";
			this.panelEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.89990234375D), Telerik.Reporting.Drawing.Unit.Cm(20.57400131225586D));
			//
			// shape16
			//
			this.shape16.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7617881298065186D));
			this.shape16.Name = "shape16";
			this.shape16.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
			this.shape16.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
			this.shape16.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
			this.shape16.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
			//
			// txtEmployeeSummaryTitle
			//
			this.txtEmployeeSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.091583251953125D));
			this.txtEmployeeSummaryTitle.Name = "txtEmployeeSummaryTitle";
			this.txtEmployeeSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
			this.txtEmployeeSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
			this.txtEmployeeSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
			this.txtEmployeeSummaryTitle.Style.Font.Strikeout = false;
			this.txtEmployeeSummaryTitle.Style.Font.Underline = false;
			this.txtEmployeeSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
			this.txtEmployeeSummaryTitle.Value = "Front office employee\'s summary";
			//
			// txtEmployeeSummaryDescription
			//
			this.txtEmployeeSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(0.9999130964279175D));
			this.txtEmployeeSummaryDescription.Name = "txtEmployeeSummaryDescription";
			this.txtEmployeeSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
			this.txtEmployeeSummaryDescription.Style.Font.Name = "Century Gothic";
			this.txtEmployeeSummaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
			this.txtEmployeeSummaryDescription.Value = "Front office employee\'s summary description";
			// 
			// tblEmployeeSummary
			// 
			this.tblEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.548401355743408D)));
			this.tblEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.547029495239258D)));
			this.tblEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.547029495239258D)));
			this.tblEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.547029495239258D)));
			this.tblEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.4400954246520996D)));
			this.tblEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.1224660873413086D)));
			this.tblEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.122466802597046D)));
			this.tblEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.122466802597046D)));
			this.tblEmployeeSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826257109642029D)));
			this.tblEmployeeSummary.Body.SetCellContent(0, 0, this.textBox86);
			this.tblEmployeeSummary.Body.SetCellContent(0, 4, this.textBox92);
			this.tblEmployeeSummary.Body.SetCellContent(0, 3, this.textBox93);
			this.tblEmployeeSummary.Body.SetCellContent(0, 2, this.textBox96);
			this.tblEmployeeSummary.Body.SetCellContent(0, 1, this.textBox97);
			this.tblEmployeeSummary.Body.SetCellContent(0, 7, this.textBox104);
			this.tblEmployeeSummary.Body.SetCellContent(0, 6, this.textBox106);
			this.tblEmployeeSummary.Body.SetCellContent(0, 5, this.textBox108);
			tableGroup52.ReportItem = this.textBox98;
			tableGroup53.Name = "group3";
			tableGroup53.ReportItem = this.textBox99;
			tableGroup54.Name = "group2";
			tableGroup54.ReportItem = this.textBox100;
			tableGroup55.Name = "group";
			tableGroup55.ReportItem = this.textBox101;
			tableGroup56.ReportItem = this.textBox102;
			tableGroup57.Name = "group11";
			tableGroup57.ReportItem = this.textBox107;
			tableGroup58.Name = "group10";
			tableGroup58.ReportItem = this.textBox105;
			tableGroup59.Name = "group9";
			tableGroup59.ReportItem = this.textBox103;
			this.tblEmployeeSummary.ColumnGroups.Add(tableGroup52);
			this.tblEmployeeSummary.ColumnGroups.Add(tableGroup53);
			this.tblEmployeeSummary.ColumnGroups.Add(tableGroup54);
			this.tblEmployeeSummary.ColumnGroups.Add(tableGroup55);
			this.tblEmployeeSummary.ColumnGroups.Add(tableGroup56);
			this.tblEmployeeSummary.ColumnGroups.Add(tableGroup57);
			this.tblEmployeeSummary.ColumnGroups.Add(tableGroup58);
			this.tblEmployeeSummary.ColumnGroups.Add(tableGroup59);
			this.tblEmployeeSummary.DataSource = null;
			this.tblEmployeeSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox86,
            this.textBox92,
            this.textBox93,
            this.textBox96,
            this.textBox97,
            this.textBox104,
            this.textBox106,
            this.textBox108,
            this.textBox98,
            this.textBox99,
            this.textBox100,
            this.textBox101,
            this.textBox102,
            this.textBox107,
            this.textBox105,
            this.textBox103});
			this.tblEmployeeSummary.KeepTogether = false;
			this.tblEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.29104167222976685D), Telerik.Reporting.Drawing.Unit.Cm(2.2857778072357178D));
			this.tblEmployeeSummary.Name = "tblEmployeeSummary";
			this.tblEmployeeSummary.NoDataMessage = "";
			this.tblEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Double;
			this.tblEmployeeSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
			this.tblEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
			this.tblEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
			this.tblEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.tblEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			tableGroup60.Name = "group1";
			tableGroup61.ChildGroups.Add(tableGroup60);
			tableGroup61.Groupings.Add(new Telerik.Reporting.Grouping(null));
			tableGroup61.Name = "Detail";
			this.tblEmployeeSummary.RowGroups.Add(tableGroup61);
			this.tblEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(18.996984481811523D), Telerik.Reporting.Drawing.Unit.Cm(1.4446262121200562D));
			this.tblEmployeeSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.tblEmployeeSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.tblEmployeeSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Double;
			this.tblEmployeeSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.tblEmployeeSummary.Style.Font.Name = "Century Gothic";
			this.tblEmployeeSummary.StyleName = "Normal.TableNormal";
			formattingRule15.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsTotal", Telerik.Reporting.FilterOperator.Equal, "True"));
			formattingRule15.Style.Font.Bold = true;
			this.textBox86.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule15});
			this.textBox86.Name = "textBox86";
			this.textBox86.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.548401355743408D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
			this.textBox86.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox86.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox86.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Double;
			this.textBox86.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox86.Style.Font.Name = "Century Gothic";
			this.textBox86.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
			this.textBox86.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
			this.textBox86.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			this.textBox86.StyleName = "Normal.TableBody";
			this.textBox86.Value = "= Fields.EmployeeName";
			// 
			// textBox92
			// 
			this.textBox92.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule15});
			this.textBox92.Name = "textBox92";
			this.textBox92.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.4400951862335205D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
			this.textBox92.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox92.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox92.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Double;
			this.textBox92.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox92.Style.Font.Name = "Century Gothic";
			this.textBox92.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.textBox92.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			this.textBox92.StyleName = "Normal.TableBody";
			this.textBox92.Value = "= Fields.AveragePhoneSession";
			// 
			// textBox93
			// 
			this.textBox93.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule15});
			this.textBox93.Name = "textBox93";
			this.textBox93.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.547029495239258D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
			this.textBox93.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox93.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox93.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Double;
			this.textBox93.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox93.Style.Font.Name = "Century Gothic";
			this.textBox93.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.textBox93.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			this.textBox93.StyleName = "Normal.TableBody";
			this.textBox93.Value = "= Fields.TotalTransferredPhoneSession";
			// 
			// textBox96
			// 
			this.textBox96.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule15});
			this.textBox96.Name = "textBox96";
			this.textBox96.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.547029495239258D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
			this.textBox96.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox96.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox96.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Double;
			this.textBox96.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox96.Style.Font.Name = "Century Gothic";
			this.textBox96.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.textBox96.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			this.textBox96.StyleName = "Normal.TableBody";
			this.textBox96.Value = "= Fields.TotalHandledPhoneSession";
			// 
			// textBox97
			// 
			this.textBox97.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule15});
			this.textBox97.Name = "textBox97";
			this.textBox97.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.547029495239258D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
			this.textBox97.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox97.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox97.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Double;
			this.textBox97.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox97.Style.Font.Name = "Century Gothic";
			this.textBox97.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.textBox97.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			this.textBox97.StyleName = "Normal.TableBody";
			this.textBox97.Value = "= Fields.TotalPhoneSession";
			// 
			// textBox104
			// 
			this.textBox104.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule15});
			this.textBox104.Name = "textBox104";
			this.textBox104.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.122466564178467D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
			this.textBox104.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox104.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox104.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Double;
			this.textBox104.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox104.Style.Font.Name = "Century Gothic";
			this.textBox104.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.textBox104.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			this.textBox104.StyleName = "Normal.TableBody";
			this.textBox104.Value = "= Fields.TotalCallbackNoteCreated";
			// 
			// textBox106
			// 
			this.textBox106.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule15});
			this.textBox106.Name = "textBox106";
			this.textBox106.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.122466564178467D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
			this.textBox106.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox106.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox106.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Double;
			this.textBox106.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox106.Style.Font.Name = "Century Gothic";
			this.textBox106.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.textBox106.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			this.textBox106.StyleName = "Normal.TableBody";
			this.textBox106.Value = "= Fields.AverageEmailSession";
			// 
			// textBox108
			// 
			this.textBox108.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule15});
			this.textBox108.Name = "textBox108";
			this.textBox108.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1224663257598877D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
			this.textBox108.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox108.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox108.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Double;
			this.textBox108.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox108.Style.Font.Name = "Century Gothic";
			this.textBox108.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.textBox108.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			this.textBox108.StyleName = "Normal.TableBody";
			this.textBox108.Value = "= Fields.TotalEmailSession";
			// 
			// tblQuestionWiseEmployeeSummary
			// 
			this.tblQuestionWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.9658234119415283D)));
			this.tblQuestionWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.177465915679932D)));
			this.tblQuestionWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.7883327007293701D)));
			this.tblQuestionWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.2189812660217285D)));
			this.tblQuestionWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.0730364322662354D)));
			this.tblQuestionWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.8435207605361938D)));
			this.tblQuestionWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.13716721534729D)));
			this.tblQuestionWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.2735390663146973D)));
			this.tblQuestionWiseEmployeeSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D)));
			this.tblQuestionWiseEmployeeSummary.Body.SetCellContent(0, 0, this.textBox141);
			this.tblQuestionWiseEmployeeSummary.Body.SetCellContent(0, 5, this.textBox142);
			this.tblQuestionWiseEmployeeSummary.Body.SetCellContent(0, 4, this.textBox143);
			this.tblQuestionWiseEmployeeSummary.Body.SetCellContent(0, 3, this.textBox144);
			this.tblQuestionWiseEmployeeSummary.Body.SetCellContent(0, 1, this.textBox145);
			this.tblQuestionWiseEmployeeSummary.Body.SetCellContent(0, 7, this.textBox146);
			this.tblQuestionWiseEmployeeSummary.Body.SetCellContent(0, 6, this.textBox147);
			this.tblQuestionWiseEmployeeSummary.Body.SetCellContent(0, 2, this.textBox112);
			tableGroup62.ReportItem = this.textBox148;
			tableGroup63.Name = "group3";
			tableGroup63.ReportItem = this.textBox149;
			tableGroup64.Name = "group13";
			tableGroup64.ReportItem = this.textBox113;
			tableGroup65.Name = "group2";
			tableGroup65.ReportItem = this.textBox150;
			tableGroup66.Name = "group";
			tableGroup66.ReportItem = this.textBox151;
			tableGroup67.ReportItem = this.textBox152;
			tableGroup68.Name = "group11";
			tableGroup68.ReportItem = this.textBox153;
			tableGroup69.Name = "group10";
			tableGroup69.ReportItem = this.textBox154;
			this.tblQuestionWiseEmployeeSummary.ColumnGroups.Add(tableGroup62);
			this.tblQuestionWiseEmployeeSummary.ColumnGroups.Add(tableGroup63);
			this.tblQuestionWiseEmployeeSummary.ColumnGroups.Add(tableGroup64);
			this.tblQuestionWiseEmployeeSummary.ColumnGroups.Add(tableGroup65);
			this.tblQuestionWiseEmployeeSummary.ColumnGroups.Add(tableGroup66);
			this.tblQuestionWiseEmployeeSummary.ColumnGroups.Add(tableGroup67);
			this.tblQuestionWiseEmployeeSummary.ColumnGroups.Add(tableGroup68);
			this.tblQuestionWiseEmployeeSummary.ColumnGroups.Add(tableGroup69);
			this.tblQuestionWiseEmployeeSummary.ColumnHeadersPrintOnEveryPage = true;
			this.tblQuestionWiseEmployeeSummary.DataSource = null;
			this.tblQuestionWiseEmployeeSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox141,
            this.textBox142,
            this.textBox143,
            this.textBox144,
            this.textBox145,
            this.textBox146,
            this.textBox147,
            this.textBox112,
            this.textBox148,
            this.textBox149,
            this.textBox113,
            this.textBox150,
            this.textBox151,
            this.textBox152,
            this.textBox153,
            this.textBox154});
			this.tblQuestionWiseEmployeeSummary.KeepTogether = false;
			this.tblQuestionWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2538999319076538D), Telerik.Reporting.Drawing.Unit.Cm(10.15999984741211D));
			this.tblQuestionWiseEmployeeSummary.Name = "tblQuestionWiseEmployeeSummary";
			this.tblQuestionWiseEmployeeSummary.NoDataMessage = "";
			this.tblQuestionWiseEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Double;
			this.tblQuestionWiseEmployeeSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
			this.tblQuestionWiseEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
			this.tblQuestionWiseEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
			this.tblQuestionWiseEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.tblQuestionWiseEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			tableGroup70.Name = "group1";
			tableGroup71.ChildGroups.Add(tableGroup70);
			tableGroup71.Groupings.Add(new Telerik.Reporting.Grouping(null));
			tableGroup71.Name = "Detail";
			this.tblQuestionWiseEmployeeSummary.RowGroups.Add(tableGroup71);
			this.tblQuestionWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.477867126464844D), Telerik.Reporting.Drawing.Unit.Cm(1.4446263313293457D));
			this.tblQuestionWiseEmployeeSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.tblQuestionWiseEmployeeSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.tblQuestionWiseEmployeeSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Double;
			this.tblQuestionWiseEmployeeSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.tblQuestionWiseEmployeeSummary.Style.Font.Name = "Century Gothic";
			this.tblQuestionWiseEmployeeSummary.StyleName = "Normal.TableNormal";
			// 
			// textBox141
			// 
			this.textBox141.Name = "textBox141";
			this.textBox141.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.9657795429229736D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
			this.textBox141.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox141.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox141.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Double;
			this.textBox141.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox141.Style.Font.Name = "Century Gothic";
			this.textBox141.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
			this.textBox141.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
			this.textBox141.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			this.textBox141.StyleName = "Normal.TableBody";
			this.textBox141.Value = "= Fields.Name";
			// 
			// textBox142
			// 
			this.textBox142.Name = "textBox142";
			this.textBox142.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.843519926071167D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
			this.textBox142.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox142.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox142.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Double;
			this.textBox142.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox142.Style.Font.Name = "Century Gothic";
			this.textBox142.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.textBox142.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			this.textBox142.StyleName = "Normal.TableBody";
			this.textBox142.Value = "= Fields.CallbackNote";
			// 
			// textBox143
			// 
			this.textBox143.Name = "textBox143";
			this.textBox143.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.0730373859405518D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
			this.textBox143.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox143.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox143.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Double;
			this.textBox143.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox143.Style.Font.Name = "Century Gothic";
			this.textBox143.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.textBox143.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			this.textBox143.StyleName = "Normal.TableBody";
			this.textBox143.Value = "= Fields.Transfer";
			// 
			// textBox144
			// 
			this.textBox144.Name = "textBox144";
			this.textBox144.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.2189812660217285D), Telerik.Reporting.Drawing.Unit.Cm(0.6826257109642029D));
			this.textBox144.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox144.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox144.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Double;
			this.textBox144.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox144.Style.Font.Name = "Century Gothic";
			this.textBox144.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.textBox144.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			this.textBox144.StyleName = "Normal.TableBody";
			this.textBox144.Value = "= Fields.DirectHandling";
			// 
			// textBox145
			// 
			this.textBox145.Name = "textBox145";
			this.textBox145.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.17746639251709D), Telerik.Reporting.Drawing.Unit.Cm(0.6826257109642029D));
			this.textBox145.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox145.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox145.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Double;
			this.textBox145.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox145.Style.Font.Name = "Century Gothic";
			this.textBox145.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
			this.textBox145.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
			this.textBox145.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			this.textBox145.StyleName = "Normal.TableBody";
			this.textBox145.Value = "= Fields.TopicName";
			// 
			// textBox146
			// 
			this.textBox146.Name = "textBox146";
			this.textBox146.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.2735395431518555D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
			this.textBox146.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox146.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox146.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Double;
			this.textBox146.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox146.Style.Font.Name = "Century Gothic";
			this.textBox146.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.textBox146.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			this.textBox146.StyleName = "Normal.TableBody";
			this.textBox146.Value = "= Fields.AverageCallDuration";
			// 
			// textBox147
			// 
			this.textBox147.Format = "{0:0.00}";
			this.textBox147.Name = "textBox147";
			this.textBox147.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1371665000915527D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
			this.textBox147.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox147.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox147.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Double;
			this.textBox147.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox147.Style.Font.Name = "Century Gothic";
			this.textBox147.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.textBox147.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			this.textBox147.StyleName = "Normal.TableBody";
			this.textBox147.Value = "= Fields.PercentageDirectHandling";
			// 
			// textBox112
			// 
			this.textBox112.Name = "textBox112";
			this.textBox112.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.7883334159851074D), Telerik.Reporting.Drawing.Unit.Cm(0.6826257109642029D));
			this.textBox112.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox112.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox112.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Double;
			this.textBox112.Style.Font.Name = "Century Gothic";
			this.textBox112.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
			this.textBox112.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.textBox112.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			this.textBox112.StyleName = "Normal.TableBody";
			this.textBox112.Value = "= Fields.Total";
			//
			// txtQuestionWiseEmployeeSummaryDescription
			//
			this.txtQuestionWiseEmployeeSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.294491171836853D), Telerik.Reporting.Drawing.Unit.Cm(9.143989562988281D));
			this.txtQuestionWiseEmployeeSummaryDescription.Name = "txtQuestionWiseEmployeeSummaryDescription";
			this.txtQuestionWiseEmployeeSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
			this.txtQuestionWiseEmployeeSummaryDescription.Style.Font.Name = "Century Gothic";
			this.txtQuestionWiseEmployeeSummaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
			this.txtQuestionWiseEmployeeSummaryDescription.Value = "Question&nbsp;wise&nbsp;employee\'s summary description";
			//
			// shape19
			//
			this.shape19.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.05636616796255112D), Telerik.Reporting.Drawing.Unit.Cm(8.889999389648438D));
			this.shape19.Name = "shape19";
			this.shape19.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
			this.shape19.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
			this.shape19.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
			this.shape19.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
			//
			// txtQuestionWiseEmployeeSummaryTitle
			//
			this.txtQuestionWiseEmployeeSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.10552474111318588D), Telerik.Reporting.Drawing.Unit.Inch(3.2999980449676514D));
			this.txtQuestionWiseEmployeeSummaryTitle.Name = "txtQuestionWiseEmployeeSummaryTitle";
			this.txtQuestionWiseEmployeeSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
			this.txtQuestionWiseEmployeeSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
			this.txtQuestionWiseEmployeeSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
			this.txtQuestionWiseEmployeeSummaryTitle.Style.Font.Strikeout = false;
			this.txtQuestionWiseEmployeeSummaryTitle.Style.Font.Underline = false;
			this.txtQuestionWiseEmployeeSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
			this.txtQuestionWiseEmployeeSummaryTitle.Value = "Question wise employee\'s summary";
			// 
			// tblProductWiseEmployeeSummary
			// 
			this.tblProductWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.6513986587524414D)));
			this.tblProductWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.448294639587402D)));
			this.tblProductWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.7089579105377197D)));
			this.tblProductWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.2752270698547363D)));
			this.tblProductWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.1270933151245117D)));
			this.tblProductWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.7410556077957153D)));
			this.tblProductWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.09135365486145D)));
			this.tblProductWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.3318593502044678D)));
			this.tblProductWiseEmployeeSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826258301734924D)));
        }
        #endregion
    }
}
