using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;

namespace Dorneno.Kcs.Reports.Native
{
    /// <summary>
    /// Summary description for GeneralQuarterlyReport.
    /// </summary>
    public partial class GeneralQuarterlyReport : Telerik.Reporting.Report
    {
        #region Component Designer generated code
        /// <summary>
        /// Required method for telerik Reporting designer support - 
        /// do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeEmployeeProductSummariesAndPopularFaqs()
        {
            Telerik.Reporting.GraphGroup graphGroup85 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.Drawing.ColorPalette colorPalette31 = new Telerik.Reporting.Drawing.ColorPalette();
            Telerik.Reporting.GraphTitle graphTitle31 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.NumericalScale numericalScale113 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale87 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.GraphGroup graphGroup86 = new Telerik.Reporting.GraphGroup();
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
            Telerik.Reporting.Drawing.FormattingRule formattingRule1 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.TableGroup tableGroup65 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup66 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup67 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup68 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup69 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup70 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup71 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup72 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup73 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup74 = new Telerik.Reporting.TableGroup();
            this.shape16.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7620012760162354D));
            this.shape16.Name = "shape16";
            this.shape16.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape16.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape16.Style.BackgroundColor = global::System.Drawing.SystemColors.AppWorkspace;
            this.shape16.Style.Color = global::System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtHandlingTimeCounterTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.09166717529296875D));
            this.txtHandlingTimeCounterTitle.Name = "txtHandlingTimeCounterTitle";
            this.txtHandlingTimeCounterTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtHandlingTimeCounterTitle.Style.Color = global::System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtHandlingTimeCounterTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtHandlingTimeCounterTitle.Style.Font.Strikeout = false;
            this.txtHandlingTimeCounterTitle.Style.Font.Underline = false;
            this.txtHandlingTimeCounterTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtHandlingTimeCounterTitle.Value = "Contacts handling time [Counter channel]";
            this.txtHandlingTimeCounterDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(1.0001262426376343D));
            this.txtHandlingTimeCounterDescription.Name = "txtHandlingTimeCounterDescription";
            this.txtHandlingTimeCounterDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtHandlingTimeCounterDescription.Style.Font.Name = "Century Gothic";
            this.txtHandlingTimeCounterDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtHandlingTimeCounterDescription.Value = "Contacts handling time (counter channel) description";
            this.panelPopularFaq.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtPopularFaqDescription,
            this.txtPopularFaqTitle,
            this.shape12,
            this.grphPopularFaqs});
            this.panelPopularFaq.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(83.22810363769531D));
            this.panelPopularFaq.Name = "panelPopularFaq";
            this.panelPopularFaq.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(21.0820255279541D));
            this.txtPopularFaqDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(0.9789583086967468D));
            this.txtPopularFaqDescription.Name = "txtPopularFaqDescription";
            this.txtPopularFaqDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtPopularFaqDescription.Style.Font.Name = "Century Gothic";
            this.txtPopularFaqDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtPopularFaqDescription.Value = "Popular FAQs description";
            this.txtPopularFaqTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.0833333358168602D));
            this.txtPopularFaqTitle.Name = "txtPopularFaqTitle";
            this.txtPopularFaqTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtPopularFaqTitle.Style.Color = global::System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtPopularFaqTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtPopularFaqTitle.Style.Font.Strikeout = false;
            this.txtPopularFaqTitle.Style.Font.Underline = false;
            this.txtPopularFaqTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtPopularFaqTitle.Value = "Popular FAQs";
            this.shape12.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7619996666908264D));
            this.shape12.Name = "shape12";
            this.shape12.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape12.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape12.Style.BackgroundColor = global::System.Drawing.SystemColors.AppWorkspace;
            this.shape12.Style.Color = global::System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.grphPopularFaqs.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.TopPopularFaqItemList"));
            graphGroup85.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Title"));
            graphGroup85.Name = "titleGroup";
            graphGroup85.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Count", Telerik.Reporting.SortDirection.Asc));
            this.grphPopularFaqs.CategoryGroups.Add(graphGroup85);
            colorPalette31.Colors.Add(global::System.Drawing.Color.SteelBlue);
            colorPalette31.Colors.Add(global::System.Drawing.Color.SkyBlue);
            this.grphPopularFaqs.ColorPalette = colorPalette31;
            this.grphPopularFaqs.CoordinateSystems.Add(this.cartesianCoordinateSystem9);
            this.grphPopularFaqs.DataSource = null;
            this.grphPopularFaqs.Legend.Style.LineColor = global::System.Drawing.Color.LightGray;
            this.grphPopularFaqs.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphPopularFaqs.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.00010001560440286994D), Telerik.Reporting.Drawing.Unit.Cm(1.9951494932174683D));
            this.grphPopularFaqs.Name = "grphPopularFaqs";
            this.grphPopularFaqs.NoDataMessage = "";
            this.grphPopularFaqs.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.grphPopularFaqs.NoDataStyle.Color = global::System.Drawing.Color.Firebrick;
            this.grphPopularFaqs.NoDataStyle.Font.Name = "Century Gothic";
            this.grphPopularFaqs.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphPopularFaqs.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphPopularFaqs.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphPopularFaqs.PlotAreaStyle.LineColor = global::System.Drawing.Color.LightGray;
            this.grphPopularFaqs.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphPopularFaqs.Series.Add(this.barSeries12);
            this.grphPopularFaqs.SeriesGroups.Add(graphGroup86);
            this.grphPopularFaqs.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.557899475097656D), Telerik.Reporting.Drawing.Unit.Cm(18.540000915527344D));
            this.grphPopularFaqs.Style.Font.Name = "Century Gothic";
            this.grphPopularFaqs.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.grphPopularFaqs.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPopularFaqs.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPopularFaqs.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPopularFaqs.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            graphTitle31.Position = Telerik.Reporting.GraphItemPosition.Top;
            graphTitle31.Style.LineColor = global::System.Drawing.Color.LightGray;
            graphTitle31.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle31.Style.Visible = false;
            graphTitle31.Text = "graph1";
            this.grphPopularFaqs.Titles.Add(graphTitle31);
            this.cartesianCoordinateSystem9.Name = "cartesianCoordinateSystem7";
            this.cartesianCoordinateSystem9.XAxis = this.graphAxis61;
            this.cartesianCoordinateSystem9.YAxis = this.graphAxis62;
            this.graphAxis61.MajorGridLineStyle.LineColor = global::System.Drawing.Color.LightGray;
            this.graphAxis61.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis61.MinorGridLineStyle.LineColor = global::System.Drawing.Color.LightGray;
            this.graphAxis61.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis61.MinorGridLineStyle.Visible = false;
            this.graphAxis61.Name = "graphAxis59";
            this.graphAxis61.Scale = numericalScale113;
            this.graphAxis62.MajorGridLineStyle.LineColor = global::System.Drawing.Color.LightGray;
            this.graphAxis62.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis62.MaxSize = Telerik.Reporting.Drawing.Unit.Inch(2.5D);
            this.graphAxis62.MinorGridLineStyle.LineColor = global::System.Drawing.Color.LightGray;
            this.graphAxis62.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis62.MinorGridLineStyle.Visible = false;
            this.graphAxis62.Name = "graphAxis60";
            this.graphAxis62.Scale = categoryScale87;
            this.barSeries12.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked;
            this.barSeries12.CategoryGroup = graphGroup85;
            this.barSeries12.CoordinateSystem = this.cartesianCoordinateSystem9;
            this.barSeries12.DataPointLabel = "= (Fields.Count)";
            this.barSeries12.DataPointLabelAlignment = Telerik.Reporting.BarDataPointLabelAlignment.End;
            this.barSeries12.DataPointLabelStyle.Font.Bold = true;
            this.barSeries12.DataPointLabelStyle.Visible = true;
            this.barSeries12.DataPointStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.barSeries12.DataPointStyle.Visible = true;
            this.barSeries12.LegendItem.Style.Visible = false;
            this.barSeries12.LegendItem.Value = "= Fields.Title";
            this.barSeries12.Name = "barSeries11";
            graphGroup86.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Title"));
            graphGroup86.Name = "titleGroup1";
            graphGroup86.Sortings.Add(new Telerik.Reporting.Sorting("=Fields.Count", Telerik.Reporting.SortDirection.Asc));
            this.barSeries12.SeriesGroup = graphGroup86;
            this.barSeries12.X = "= (Fields.Count)";
            this.panelEmployeeSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.shape17,
            this.txtEmployeeSummaryTitle,
            this.txtEmployeeSummaryDescription,
            this.tblEmployeeSummary,
            this.txtProductWiseEmployeeSummaryTitle,
            this.shape18,
            this.txtProductWiseEmployeeSummaryDescription,
            this.tblProductWiseEmployeeSummary,
            this.txtQuestionWiseEmployeeSummaryTitle,
            this.shape19,
            this.txtQuestionWiseEmployeeSummaryDescription,
            this.tblQuestionWiseEmployeeSummary,
            this.txtThemeWiseEmployeeSummaryTitle,
            this.txtThemeWiseEmployeeSummaryDescription,
            this.shape21,
            this.tblThemeWiseEmployeeSummary,
            this.txtQuestionAnswerWiseEmployeeSummaryTitle,
            this.txtQuestionAnswerWiseEmployeeSummaryDescription,
            this.shape23,
            this.tblQuestionAnswerWiseEmployeeSummary});
            this.panelEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(276.89996337890625D));
            this.panelEmployeeSummary.Name = "panelEmployeeSummary";
            this.panelEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.90120506286621D), Telerik.Reporting.Drawing.Unit.Cm(21.336008071899414D));
            this.shape17.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7617881298065186D));
            this.shape17.Name = "shape17";
            this.shape17.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape17.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape17.Style.BackgroundColor = global::System.Drawing.SystemColors.AppWorkspace;
            this.shape17.Style.Color = global::System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtEmployeeSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.091583251953125D));
            this.txtEmployeeSummaryTitle.Name = "txtEmployeeSummaryTitle";
            this.txtEmployeeSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtEmployeeSummaryTitle.Style.Color = global::System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtEmployeeSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtEmployeeSummaryTitle.Style.Font.Strikeout = false;
            this.txtEmployeeSummaryTitle.Style.Font.Underline = false;
            this.txtEmployeeSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtEmployeeSummaryTitle.Value = "Front office employee\'s summary";
            this.txtEmployeeSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(0.9999130964279175D));
            this.txtEmployeeSummaryDescription.Name = "txtEmployeeSummaryDescription";
            this.txtEmployeeSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtEmployeeSummaryDescription.Style.Font.Name = "Century Gothic";
            this.txtEmployeeSummaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtEmployeeSummaryDescription.Value = "Front office employee\'s summary description";
            this.tblEmployeeSummary.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.EmployeeSummary"));
            this.tblEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.5460264682769775D)));
            this.tblEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.200655460357666D)));
            this.tblEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.5181539058685303D)));
            this.tblEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.756279945373535D)));
            this.tblEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.5138230323791504D)));
            this.tblEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.1072208881378174D)));
            this.tblEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.2924304008483887D)));
            this.tblEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.6628470420837402D)));
            this.tblEmployeeSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826257705688477D)));
            this.tblEmployeeSummary.Body.SetCellContent(0, 0, this.textBox109);
            this.tblEmployeeSummary.Body.SetCellContent(0, 4, this.textBox110);
            this.tblEmployeeSummary.Body.SetCellContent(0, 3, this.textBox111);
            this.tblEmployeeSummary.Body.SetCellContent(0, 2, this.textBox112);
            this.tblEmployeeSummary.Body.SetCellContent(0, 1, this.textBox113);
            this.tblEmployeeSummary.Body.SetCellContent(0, 7, this.textBox114);
            this.tblEmployeeSummary.Body.SetCellContent(0, 6, this.textBox115);
            this.tblEmployeeSummary.Body.SetCellContent(0, 5, this.textBox116);
            tableGroup55.ReportItem = this.textBox117;
            tableGroup56.Name = "group3";
            tableGroup56.ReportItem = this.textBox118;
            tableGroup57.Name = "group2";
            tableGroup57.ReportItem = this.textBox119;
            tableGroup58.Name = "group";
            tableGroup58.ReportItem = this.textBox120;
            tableGroup59.ReportItem = this.textBox121;
            tableGroup60.Name = "group11";
            tableGroup60.ReportItem = this.textBox122;
            tableGroup61.Name = "group10";
            tableGroup61.ReportItem = this.textBox123;
            tableGroup62.Name = "group9";
            tableGroup62.ReportItem = this.textBox124;
            this.tblEmployeeSummary.ColumnGroups.Add(tableGroup55);
            this.tblEmployeeSummary.ColumnGroups.Add(tableGroup56);
            this.tblEmployeeSummary.ColumnGroups.Add(tableGroup57);
            this.tblEmployeeSummary.ColumnGroups.Add(tableGroup58);
            this.tblEmployeeSummary.ColumnGroups.Add(tableGroup59);
            this.tblEmployeeSummary.ColumnGroups.Add(tableGroup60);
            this.tblEmployeeSummary.ColumnGroups.Add(tableGroup61);
            this.tblEmployeeSummary.ColumnGroups.Add(tableGroup62);
            this.tblEmployeeSummary.ColumnHeadersPrintOnEveryPage = true;
            this.tblEmployeeSummary.DataSource = null;
            this.tblEmployeeSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox109,
            this.textBox110,
            this.textBox111,
            this.textBox112,
            this.textBox113,
            this.textBox114,
            this.textBox115,
            this.textBox116,
            this.textBox117,
            this.textBox118,
            this.textBox119,
            this.textBox120,
            this.textBox121,
            this.textBox122,
            this.textBox123,
            this.textBox124});
            this.tblEmployeeSummary.KeepTogether = false;
            this.tblEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(2.2859973907470703D));
            this.tblEmployeeSummary.Name = "tblEmployeeSummary";
            this.tblEmployeeSummary.NoDataMessage = "";
            this.tblEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblEmployeeSummary.NoDataStyle.Color = global::System.Drawing.Color.Firebrick;
            this.tblEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            tableGroup63.Name = "group1";
            tableGroup64.ChildGroups.Add(tableGroup63);
            tableGroup64.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup64.Name = "Detail";
            this.tblEmployeeSummary.RowGroups.Add(tableGroup64);
            this.tblEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.597436904907227D), Telerik.Reporting.Drawing.Unit.Cm(1.4446263313293457D));
            this.tblEmployeeSummary.Style.BorderColor.Bottom = global::System.Drawing.Color.LightGray;
            this.tblEmployeeSummary.Style.BorderColor.Default = global::System.Drawing.Color.Transparent;
            this.tblEmployeeSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblEmployeeSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblEmployeeSummary.Style.Font.Name = "Century Gothic";
            this.tblEmployeeSummary.StyleName = "Normal.TableNormal";
            formattingRule1.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsTotal", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule1.Style.Font.Bold = true;
            this.textBox109.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule1});
            this.textBox109.Name = "textBox109";
            this.textBox109.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5460257530212402D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox109.Style.BorderColor.Bottom = global::System.Drawing.Color.LightGray;
            this.textBox109.Style.BorderColor.Default = global::System.Drawing.Color.Transparent;
            this.textBox109.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox109.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox109.Style.Font.Name = "Century Gothic";
            this.textBox109.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox109.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox109.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox109.StyleName = "Normal.TableBody";
            this.textBox109.Value = "= Fields.EmployeeName";
            this.textBox110.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule1});
            this.textBox110.Name = "textBox110";
            this.textBox110.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5138235092163086D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox110.Style.BorderColor.Bottom = global::System.Drawing.Color.LightGray;
            this.textBox110.Style.BorderColor.Default = global::System.Drawing.Color.Transparent;
            this.textBox110.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox110.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox110.Style.Font.Name = "Century Gothic";
            this.textBox110.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox110.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox110.StyleName = "Normal.TableBody";
            this.textBox110.Value = "= Fields.AveragePhoneSession";
            this.textBox111.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule1});
            this.textBox111.Name = "textBox111";
            this.textBox111.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.756279706954956D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox111.Style.BorderColor.Bottom = global::System.Drawing.Color.LightGray;
            this.textBox111.Style.BorderColor.Default = global::System.Drawing.Color.Transparent;
            this.textBox111.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox111.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox111.Style.Font.Name = "Century Gothic";
            this.textBox111.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox111.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox111.StyleName = "Normal.TableBody";
            this.textBox111.Value = "= Fields.TotalTransferredPhoneSession";
            this.textBox112.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule1});
            this.textBox112.Name = "textBox112";
            this.textBox112.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5181548595428467D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox112.Style.BorderColor.Bottom = global::System.Drawing.Color.LightGray;
            this.textBox112.Style.BorderColor.Default = global::System.Drawing.Color.Transparent;
            this.textBox112.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox112.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox112.Style.Font.Name = "Century Gothic";
            this.textBox112.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox112.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox112.StyleName = "Normal.TableBody";
            this.textBox112.Value = "= Fields.TotalHandledPhoneSession";
            this.textBox113.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule1});
            this.textBox113.Name = "textBox113";
            this.textBox113.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.200655221939087D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox113.Style.BorderColor.Bottom = global::System.Drawing.Color.LightGray;
            this.textBox113.Style.BorderColor.Default = global::System.Drawing.Color.Transparent;
            this.textBox113.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox113.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox113.Style.Font.Name = "Century Gothic";
            this.textBox113.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox113.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox113.StyleName = "Normal.TableBody";
            this.textBox113.Value = "= Fields.TotalPhoneSession";
            this.textBox114.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule1});
            this.textBox114.Name = "textBox114";
            this.textBox114.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.6628475189208984D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox114.Style.BorderColor.Bottom = global::System.Drawing.Color.LightGray;
            this.textBox114.Style.BorderColor.Default = global::System.Drawing.Color.Transparent;
            this.textBox114.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox114.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox114.Style.Font.Name = "Century Gothic";
            this.textBox114.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox114.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox114.StyleName = "Normal.TableBody";
            this.textBox114.Value = "= Fields.TotalCallbackNoteCreated";
            this.textBox115.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule1});
            this.textBox115.Name = "textBox115";
            this.textBox115.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.2924306392669678D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox115.Style.BorderColor.Bottom = global::System.Drawing.Color.LightGray;
            this.textBox115.Style.BorderColor.Default = global::System.Drawing.Color.Transparent;
            this.textBox115.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox115.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox115.Style.Font.Name = "Century Gothic";
            this.textBox115.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox115.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox115.StyleName = "Normal.TableBody";
            this.textBox115.Value = "= Fields.AverageEmailSession";
            this.textBox116.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule1});
            this.textBox116.Name = "textBox116";
            this.textBox116.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1072213649749756D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox116.Style.BorderColor.Bottom = global::System.Drawing.Color.LightGray;
            this.textBox116.Style.BorderColor.Default = global::System.Drawing.Color.Transparent;
            this.textBox116.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox116.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox116.Style.Font.Name = "Century Gothic";
            this.textBox116.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox116.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox116.StyleName = "Normal.TableBody";
            this.textBox116.Value = "= Fields.TotalEmailSession";
            this.txtProductWiseEmployeeSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.0833333358168602D), Telerik.Reporting.Drawing.Unit.Inch(1.7999979257583618D));
            this.txtProductWiseEmployeeSummaryTitle.Name = "txtProductWiseEmployeeSummaryTitle";
            this.txtProductWiseEmployeeSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtProductWiseEmployeeSummaryTitle.Style.Color = global::System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtProductWiseEmployeeSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtProductWiseEmployeeSummaryTitle.Style.Font.Strikeout = false;
            this.txtProductWiseEmployeeSummaryTitle.Style.Font.Underline = false;
            this.txtProductWiseEmployeeSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtProductWiseEmployeeSummaryTitle.Value = "Product wise employee\'s summary";
            this.shape18.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(5.080206394195557D));
            this.shape18.Name = "shape18";
            this.shape18.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape18.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape18.Style.BackgroundColor = global::System.Drawing.SystemColors.AppWorkspace;
            this.shape18.Style.Color = global::System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtProductWiseEmployeeSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(5.263309001922607D));
            this.txtProductWiseEmployeeSummaryDescription.Name = "txtProductWiseEmployeeSummaryDescription";
            this.txtProductWiseEmployeeSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtProductWiseEmployeeSummaryDescription.Style.Font.Name = "Century Gothic";
            this.txtProductWiseEmployeeSummaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtProductWiseEmployeeSummaryDescription.Value = "Product wise&nbsp;employee\'s summary description";
            this.tblProductWiseEmployeeSummary.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ProductWiseEmployeeSummary"));
            this.tblProductWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.6513986587524414D)));
            this.tblProductWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(5.056834697723389D)));
            this.tblProductWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.6031254529953003D)));
            this.tblProductWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.3016843795776367D)));
            this.tblProductWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.12709379196167D)));
            this.tblProductWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.7410566806793213D)));
            this.tblProductWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.0913522243499756D)));
            this.tblProductWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.093735456466675D)));
            this.tblProductWiseEmployeeSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826258301734924D)));
            this.tblProductWiseEmployeeSummary.Body.SetCellContent(0, 0, this.textBox126);
            this.tblProductWiseEmployeeSummary.Body.SetCellContent(0, 5, this.textBox127);
            this.tblProductWiseEmployeeSummary.Body.SetCellContent(0, 4, this.textBox128);
            this.tblProductWiseEmployeeSummary.Body.SetCellContent(0, 3, this.textBox129);
            this.tblProductWiseEmployeeSummary.Body.SetCellContent(0, 1, this.textBox130);
            this.tblProductWiseEmployeeSummary.Body.SetCellContent(0, 7, this.textBox132);
            this.tblProductWiseEmployeeSummary.Body.SetCellContent(0, 6, this.textBox133);
            this.tblProductWiseEmployeeSummary.Body.SetCellContent(0, 2, this.textBox131);
            tableGroup65.ReportItem = this.textBox134;
            tableGroup66.Name = "group3";
            tableGroup66.ReportItem = this.textBox135;
            tableGroup67.Name = "group8";
            tableGroup67.ReportItem = this.textBox155;
            tableGroup68.Name = "group2";
            tableGroup68.ReportItem = this.textBox136;
            tableGroup69.Name = "group";
            tableGroup69.ReportItem = this.textBox137;
            tableGroup70.ReportItem = this.textBox138;
            tableGroup71.Name = "group11";
            tableGroup71.ReportItem = this.textBox139;
            tableGroup72.Name = "group10";
            tableGroup72.ReportItem = this.textBox140;
            this.tblProductWiseEmployeeSummary.ColumnGroups.Add(tableGroup65);
            this.tblProductWiseEmployeeSummary.ColumnGroups.Add(tableGroup66);
            this.tblProductWiseEmployeeSummary.ColumnGroups.Add(tableGroup67);
            this.tblProductWiseEmployeeSummary.ColumnGroups.Add(tableGroup68);
            this.tblProductWiseEmployeeSummary.ColumnGroups.Add(tableGroup69);
            this.tblProductWiseEmployeeSummary.ColumnGroups.Add(tableGroup70);
            this.tblProductWiseEmployeeSummary.ColumnGroups.Add(tableGroup71);
            this.tblProductWiseEmployeeSummary.ColumnGroups.Add(tableGroup72);
            this.tblProductWiseEmployeeSummary.ColumnHeadersPrintOnEveryPage = true;
            this.tblProductWiseEmployeeSummary.DataSource = null;
            this.tblProductWiseEmployeeSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox126,
            this.textBox127,
            this.textBox128,
            this.textBox129,
            this.textBox130,
            this.textBox132,
            this.textBox133,
            this.textBox131,
            this.textBox134,
            this.textBox135,
            this.textBox155,
            this.textBox136,
            this.textBox137,
            this.textBox138,
            this.textBox139,
            this.textBox140});
            this.tblProductWiseEmployeeSummary.KeepTogether = false;
            this.tblProductWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(6.279513359069824D));
            this.tblProductWiseEmployeeSummary.Name = "tblProductWiseEmployeeSummary";
            this.tblProductWiseEmployeeSummary.NoDataMessage = "";
            this.tblProductWiseEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblProductWiseEmployeeSummary.NoDataStyle.Color = global::System.Drawing.Color.Firebrick;
            this.tblProductWiseEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblProductWiseEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblProductWiseEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblProductWiseEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            tableGroup73.Name = "group1";
            tableGroup74.ChildGroups.Add(tableGroup73);
            tableGroup74.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup74.Name = "Detail";
            this.tblProductWiseEmployeeSummary.RowGroups.Add(tableGroup74);
            this.tblProductWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.66628074645996D), Telerik.Reporting.Drawing.Unit.Cm(1.4446264505386353D));
            this.tblProductWiseEmployeeSummary.Style.BorderColor.Bottom = global::System.Drawing.Color.LightGray;
            this.tblProductWiseEmployeeSummary.Style.BorderColor.Default = global::System.Drawing.Color.Transparent;
            this.tblProductWiseEmployeeSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblProductWiseEmployeeSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblProductWiseEmployeeSummary.Style.Font.Name = "Century Gothic";
            this.tblProductWiseEmployeeSummary.StyleName = "Normal.TableNormal";
            this.textBox126.Name = "textBox126";
            this.textBox126.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.6513967514038086D), Telerik.Reporting.Drawing.Unit.Cm(0.6826258301734924D));
            this.textBox126.Style.BorderColor.Bottom = global::System.Drawing.Color.LightGray;
            this.textBox126.Style.BorderColor.Default = global::System.Drawing.Color.Transparent;
            this.textBox126.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox126.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox126.Style.Font.Name = "Century Gothic";
            this.textBox126.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox126.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox126.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox126.StyleName = "Normal.TableBody";
            this.textBox126.Value = "= Fields.Name";
            this.textBox127.Name = "textBox127";
            this.textBox127.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.7410558462142944D), Telerik.Reporting.Drawing.Unit.Cm(0.6826258301734924D));
            this.textBox127.Style.BorderColor.Bottom = global::System.Drawing.Color.LightGray;
            this.textBox127.Style.BorderColor.Default = global::System.Drawing.Color.Transparent;
            this.textBox127.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox127.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox127.Style.Font.Name = "Century Gothic";
            this.textBox127.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox127.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox127.StyleName = "Normal.TableBody";
            this.textBox127.Value = "= Fields.CallbackNote";
            this.textBox128.Name = "textBox128";
            this.textBox128.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1270930767059326D), Telerik.Reporting.Drawing.Unit.Cm(0.6826258301734924D));
            this.textBox128.Style.BorderColor.Bottom = global::System.Drawing.Color.LightGray;
            this.textBox128.Style.BorderColor.Default = global::System.Drawing.Color.Transparent;
            this.textBox128.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox128.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox128.Style.Font.Name = "Century Gothic";
            this.textBox128.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox128.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox128.StyleName = "Normal.TableBody";
            this.textBox128.Value = "= Fields.Transfer";
            this.textBox129.Name = "textBox129";
            this.textBox129.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.301685094833374D), Telerik.Reporting.Drawing.Unit.Cm(0.6826258301734924D));
            this.textBox129.Style.BorderColor.Bottom = global::System.Drawing.Color.LightGray;
            this.textBox129.Style.BorderColor.Default = global::System.Drawing.Color.Transparent;
            this.textBox129.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox129.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox129.Style.Font.Name = "Century Gothic";
        }
        #endregion
    }
}
