namespace Dorneno.Kcs.Reports.Native
{
    public partial class GeneralWeeklyReport : Telerik.Reporting.Report
    {
        #region Component Designer generated code
        /// <summary>
        /// Required method for telerik Reporting designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializePopularFaqsEmployeeAndQuestionSummaries()
        {
            Telerik.Reporting.GraphGroup graphGroup1 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.Drawing.ColorPalette colorPalette1 = new Telerik.Reporting.Drawing.ColorPalette();
            Telerik.Reporting.GraphTitle graphTitle1 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.NumericalScale numericalScale1 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale1 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.GraphGroup graphGroup2 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.TableGroup tableGroup1 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup2 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup3 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup4 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup5 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup6 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup7 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup8 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup9 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup10 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.Drawing.FormattingRule formattingRule1 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.TableGroup tableGroup11 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup12 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup13 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup14 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup15 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup16 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup17 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup18 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup19 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup20 = new Telerik.Reporting.TableGroup();
            this.shape16.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape16.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape16.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtHandlingTimeCounterTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.09166717529296875D));
            this.txtHandlingTimeCounterTitle.Name = "txtHandlingTimeCounterTitle";
            this.txtHandlingTimeCounterTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtHandlingTimeCounterTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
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
            this.panelPopularFaq.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.010532896034419537D), Telerik.Reporting.Drawing.Unit.Inch(82.73682403564453D));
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
            this.txtPopularFaqTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtPopularFaqTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtPopularFaqTitle.Style.Font.Strikeout = false;
            this.txtPopularFaqTitle.Style.Font.Underline = false;
            this.txtPopularFaqTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtPopularFaqTitle.Value = "Popular FAQs";
            this.shape12.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7619996666908264D));
            this.shape12.Name = "shape12";
            this.shape12.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape12.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape12.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape12.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.grphPopularFaqs.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.TopPopularFaqItemList"));
            graphGroup1.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Title"));
            graphGroup1.Name = "titleGroup";
            graphGroup1.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Count", Telerik.Reporting.SortDirection.Asc));
            this.grphPopularFaqs.CategoryGroups.Add(graphGroup1);
            colorPalette1.Colors.Add(System.Drawing.Color.SteelBlue);
            colorPalette1.Colors.Add(System.Drawing.Color.SkyBlue);
            this.grphPopularFaqs.ColorPalette = colorPalette1;
            this.grphPopularFaqs.CoordinateSystems.Add(this.cartesianCoordinateSystem9);
            this.grphPopularFaqs.DataSource = null;
            this.grphPopularFaqs.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphPopularFaqs.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphPopularFaqs.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.00010001560440286994D), Telerik.Reporting.Drawing.Unit.Cm(1.9951494932174683D));
            this.grphPopularFaqs.Name = "grphPopularFaqs";
            this.grphPopularFaqs.NoDataMessage = "";
            this.grphPopularFaqs.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.grphPopularFaqs.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphPopularFaqs.NoDataStyle.Font.Name = "Century Gothic";
            this.grphPopularFaqs.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphPopularFaqs.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphPopularFaqs.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphPopularFaqs.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphPopularFaqs.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphPopularFaqs.Series.Add(this.barSeries12);
            this.grphPopularFaqs.SeriesGroups.Add(graphGroup2);
            this.grphPopularFaqs.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.557899475097656D), Telerik.Reporting.Drawing.Unit.Cm(18.540000915527344D));
            this.grphPopularFaqs.Style.Font.Name = "Century Gothic";
            this.grphPopularFaqs.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.grphPopularFaqs.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPopularFaqs.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPopularFaqs.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPopularFaqs.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            graphTitle1.Position = Telerik.Reporting.GraphItemPosition.Right;
            graphTitle1.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle1.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle1.Style.Visible = false;
            graphTitle1.Text = "graph1";
            this.grphPopularFaqs.Titles.Add(graphTitle1);
            this.cartesianCoordinateSystem9.Name = "cartesianCoordinateSystem7";
            this.cartesianCoordinateSystem9.XAxis = this.graphAxis61;
            this.cartesianCoordinateSystem9.YAxis = this.graphAxis62;
            this.graphAxis61.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis61.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis61.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis61.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis61.MinorGridLineStyle.Visible = false;
            this.graphAxis61.Name = "graphAxis59";
            this.graphAxis61.Scale = numericalScale1;
            this.graphAxis62.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis62.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis62.MaxSize = Telerik.Reporting.Drawing.Unit.Inch(2.5D);
            this.graphAxis62.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis62.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis62.MinorGridLineStyle.Visible = false;
            this.graphAxis62.Name = "graphAxis60";
            this.graphAxis62.Scale = categoryScale1;
            this.barSeries12.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Clustered;
            this.barSeries12.CategoryGroup = graphGroup1;
            this.barSeries12.CoordinateSystem = this.cartesianCoordinateSystem9;
            this.barSeries12.DataPointLabel = "= (Fields.Count)";
            this.barSeries12.DataPointLabelAlignment = Telerik.Reporting.BarDataPointLabelAlignment.InsideEnd;
            this.barSeries12.DataPointLabelStyle.Font.Bold = true;
            this.barSeries12.DataPointLabelStyle.Visible = true;
            this.barSeries12.DataPointStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.barSeries12.DataPointStyle.Visible = true;
            this.barSeries12.LegendItem.Style.Visible = false;
            this.barSeries12.LegendItem.Value = "= Fields.Title";
            this.barSeries12.Name = "barSeries11";
            graphGroup2.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Title"));
            graphGroup2.Name = "titleGroup1";
            graphGroup2.Sortings.Add(new Telerik.Reporting.Sorting("=Fields.Count", Telerik.Reporting.SortDirection.Asc));
            this.barSeries12.SeriesGroup = graphGroup2;
            this.barSeries12.X = "= (Fields.Count)";
            this.panelEmployeeSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.shape17,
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
            this.txtThemeWiseEmployeeSummaryTitle,
            this.shape21,
            this.txtThemeWiseEmployeeSummaryDescription,
            this.tblThemeWiseEmployeeSummary,
            this.txtQuestionAnswerWiseEmployeeSummaryTitle,
            this.shape23,
            this.txtQuestionAnswerWiseEmployeeSummaryDescription,
            this.tblQuestionAnswerWiseEmployeeSummary});
            this.panelEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(275.4611511230469D));
            this.panelEmployeeSummary.Name = "panelEmployeeSummary";
            this.panelEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(20.195436477661133D), Telerik.Reporting.Drawing.Unit.Cm(20.700016021728516D));
            this.shape17.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7617881298065186D));
            this.shape17.Name = "shape17";
            this.shape17.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape17.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape17.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape17.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtEmployeeSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.091583251953125D));
            this.txtEmployeeSummaryTitle.Name = "txtEmployeeSummaryTitle";
            this.txtEmployeeSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtEmployeeSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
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
            tableGroup1.ReportItem = this.textBox117;
            tableGroup2.Name = "group3";
            tableGroup2.ReportItem = this.textBox118;
            tableGroup3.Name = "group2";
            tableGroup3.ReportItem = this.textBox119;
            tableGroup4.Name = "group";
            tableGroup4.ReportItem = this.textBox120;
            tableGroup5.ReportItem = this.textBox121;
            tableGroup6.Name = "group11";
            tableGroup6.ReportItem = this.textBox122;
            tableGroup7.Name = "group10";
            tableGroup7.ReportItem = this.textBox123;
            tableGroup8.Name = "group9";
            tableGroup8.ReportItem = this.textBox124;
            this.tblEmployeeSummary.ColumnGroups.Add(tableGroup1);
            this.tblEmployeeSummary.ColumnGroups.Add(tableGroup2);
            this.tblEmployeeSummary.ColumnGroups.Add(tableGroup3);
            this.tblEmployeeSummary.ColumnGroups.Add(tableGroup4);
            this.tblEmployeeSummary.ColumnGroups.Add(tableGroup5);
            this.tblEmployeeSummary.ColumnGroups.Add(tableGroup6);
            this.tblEmployeeSummary.ColumnGroups.Add(tableGroup7);
            this.tblEmployeeSummary.ColumnGroups.Add(tableGroup8);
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
            this.tblEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.0003001810400746763D), Telerik.Reporting.Drawing.Unit.Cm(2.2857778072357178D));
            this.tblEmployeeSummary.Name = "tblEmployeeSummary";
            this.tblEmployeeSummary.NoDataMessage = "";
            this.tblEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblEmployeeSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            tableGroup10.Name = "group1";
            tableGroup9.ChildGroups.Add(tableGroup10);
            tableGroup9.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup9.Name = "Detail";
            this.tblEmployeeSummary.RowGroups.Add(tableGroup9);
            this.tblEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.597436904907227D), Telerik.Reporting.Drawing.Unit.Cm(1.4446263313293457D));
            this.tblEmployeeSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblEmployeeSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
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
            this.textBox109.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox109.Style.BorderColor.Default = System.Drawing.Color.Transparent;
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
            this.textBox110.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox110.Style.BorderColor.Default = System.Drawing.Color.Transparent;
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
            this.textBox111.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox111.Style.BorderColor.Default = System.Drawing.Color.Transparent;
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
            this.textBox112.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox112.Style.BorderColor.Default = System.Drawing.Color.Transparent;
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
            this.textBox113.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox113.Style.BorderColor.Default = System.Drawing.Color.Transparent;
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
            this.textBox114.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox114.Style.BorderColor.Default = System.Drawing.Color.Transparent;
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
            this.textBox115.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox115.Style.BorderColor.Default = System.Drawing.Color.Transparent;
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
            this.textBox116.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox116.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox116.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox116.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox116.Style.Font.Name = "Century Gothic";
            this.textBox116.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox116.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox116.StyleName = "Normal.TableBody";
            this.textBox116.Value = "= Fields.TotalEmailSession";
            this.tblQuestionWiseEmployeeSummary.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.QuestionWiseEmployeeSummary"));
            this.tblQuestionWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.939364433288574D)));
            this.tblQuestionWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.627257347106934D)));
            this.tblQuestionWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.708958387374878D)));
            this.tblQuestionWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.430647373199463D)));
            this.tblQuestionWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.0730373859405518D)));
            this.tblQuestionWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.8435189723968506D)));
            this.tblQuestionWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.1371665000915527D)));
            this.tblQuestionWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.9560396671295166D)));
            this.tblQuestionWiseEmployeeSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D)));
            this.tblQuestionWiseEmployeeSummary.Body.SetCellContent(0, 0, this.textBox141);
            this.tblQuestionWiseEmployeeSummary.Body.SetCellContent(0, 5, this.textBox142);
            this.tblQuestionWiseEmployeeSummary.Body.SetCellContent(0, 4, this.textBox143);
            this.tblQuestionWiseEmployeeSummary.Body.SetCellContent(0, 3, this.textBox144);
            this.tblQuestionWiseEmployeeSummary.Body.SetCellContent(0, 1, this.textBox145);
            this.tblQuestionWiseEmployeeSummary.Body.SetCellContent(0, 7, this.textBox146);
            this.tblQuestionWiseEmployeeSummary.Body.SetCellContent(0, 6, this.textBox147);
            this.tblQuestionWiseEmployeeSummary.Body.SetCellContent(0, 2, this.textBox156);
            tableGroup11.ReportItem = this.textBox148;
            tableGroup12.Name = "group3";
            tableGroup12.ReportItem = this.textBox149;
            tableGroup13.Name = "group12";
            tableGroup13.ReportItem = this.textBox157;
            tableGroup14.Name = "group2";
            tableGroup14.ReportItem = this.textBox150;
            tableGroup15.Name = "group";
            tableGroup15.ReportItem = this.textBox151;
            tableGroup16.ReportItem = this.textBox152;
            tableGroup17.Name = "group11";
            tableGroup17.ReportItem = this.textBox153;
            tableGroup18.Name = "group10";
            tableGroup18.ReportItem = this.textBox154;
            this.tblQuestionWiseEmployeeSummary.ColumnGroups.Add(tableGroup11);
            this.tblQuestionWiseEmployeeSummary.ColumnGroups.Add(tableGroup12);
            this.tblQuestionWiseEmployeeSummary.ColumnGroups.Add(tableGroup13);
            this.tblQuestionWiseEmployeeSummary.ColumnGroups.Add(tableGroup14);
            this.tblQuestionWiseEmployeeSummary.ColumnGroups.Add(tableGroup15);
            this.tblQuestionWiseEmployeeSummary.ColumnGroups.Add(tableGroup16);
            this.tblQuestionWiseEmployeeSummary.ColumnGroups.Add(tableGroup17);
            this.tblQuestionWiseEmployeeSummary.ColumnGroups.Add(tableGroup18);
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
            this.textBox156,
            this.textBox148,
            this.textBox149,
            this.textBox157,
            this.textBox150,
            this.textBox151,
            this.textBox152,
            this.textBox153,
            this.textBox154});
            this.tblQuestionWiseEmployeeSummary.KeepTogether = false;
            this.tblQuestionWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.0D), Telerik.Reporting.Drawing.Unit.Cm(10.15999984741211D));
            this.tblQuestionWiseEmployeeSummary.Name = "tblQuestionWiseEmployeeSummary";
            this.tblQuestionWiseEmployeeSummary.NoDataMessage = "";
            this.tblQuestionWiseEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblQuestionWiseEmployeeSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblQuestionWiseEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblQuestionWiseEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblQuestionWiseEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblQuestionWiseEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            tableGroup20.Name = "group1";
            tableGroup19.ChildGroups.Add(tableGroup20);
            tableGroup19.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup19.Name = "Detail";
            this.tblQuestionWiseEmployeeSummary.RowGroups.Add(tableGroup19);
            this.tblQuestionWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.71599006652832D), Telerik.Reporting.Drawing.Unit.Cm(1.4446263313293457D));
            this.tblQuestionWiseEmployeeSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblQuestionWiseEmployeeSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblQuestionWiseEmployeeSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblQuestionWiseEmployeeSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblQuestionWiseEmployeeSummary.Style.Font.Name = "Century Gothic";
            this.tblQuestionWiseEmployeeSummary.StyleName = "Normal.TableNormal";
            this.textBox141.Name = "textBox141";
            this.textBox141.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.939364433288574D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox141.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox141.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox141.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox141.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox141.Style.Font.Name = "Century Gothic";
            this.textBox141.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox141.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox141.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox141.StyleName = "Normal.TableBody";
            this.textBox141.Value = "= Fields.Name";
            this.textBox142.Name = "textBox142";
            this.textBox142.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.843519926071167D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox142.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox142.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox142.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox142.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox142.Style.Font.Name = "Century Gothic";
            this.textBox142.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox142.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox142.StyleName = "Normal.TableBody";
            this.textBox142.Value = "= Fields.CallbackNote";
            this.textBox143.Name = "textBox143";
            this.textBox143.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.0730373859405518D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox143.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox143.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox143.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox143.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox143.Style.Font.Name = "Century Gothic";
            this.textBox143.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox143.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox143.StyleName = "Normal.TableBody";
            this.textBox143.Value = "= Fields.Transfer";
            this.textBox144.Name = "textBox144";
            this.textBox144.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.430647611618042D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox144.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox144.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox144.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox144.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox144.Style.Font.Name = "Century Gothic";
            this.textBox144.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox144.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox144.StyleName = "Normal.TableBody";
            this.textBox144.Value = "= Fields.DirectHandling";
            this.textBox145.Name = "textBox145";
            this.textBox145.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.627257823944092D), Telerik.Reporting.Drawing.Unit.Cm(0.6826257109642029D));
            this.textBox145.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox145.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox145.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox145.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox145.Style.Font.Name = "Century Gothic";
            this.textBox145.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox145.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox145.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox145.StyleName = "Normal.TableBody";
            this.textBox145.Value = "= Fields.TopicName";
            this.textBox146.Name = "textBox146";
            this.textBox146.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.9560390710830688D), Telerik.Reporting.Drawing.Unit.Cm(0.6826257109642029D));
            this.textBox146.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox146.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox146.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox146.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox146.Style.Font.Name = "Century Gothic";
            this.textBox146.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox146.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox146.StyleName = "Normal.TableBody";
            this.textBox146.Value = "= Fields.AverageCallDuration";
            this.textBox147.Format = "{0:0.00}";
            this.textBox147.Name = "textBox147";
            this.textBox147.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1371665000915527D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox147.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
        }
        #endregion
    }
}
