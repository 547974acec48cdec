namespace Dorneno.Kcs.Reports.Native
{
    /// <summary>
    /// Summary description for GeneralQuarterlyReport.
    /// </summary>
    public partial class GeneralQuarterlyReport : Telerik.Reporting.Report
    {
        #region Component Designer generated code
        /// <summary>
        /// Required method for telerik Reporting designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeSocialMediaAndPopularThemepages()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralQuarterlyReport));
            Telerik.Reporting.TableGroup tableGroup45 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup46 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup47 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup48 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup49 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup50 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup51 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.Drawing.FormattingRule formattingRule17 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule18 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule19 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule20 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.GraphGroup categoryGroup57 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.Drawing.ColorPalette colorPalette9 = new Telerik.Reporting.Drawing.ColorPalette();
            Telerik.Reporting.GraphTitle graphTitle45 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.NumericalScale numericalScale9 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale9 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.GraphGroup seriesGroup49 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphGroup categoryGroup58 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphTitle graphTitle46 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.CategoryScale categoryScale10 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale10 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.GraphGroup seriesGroup50 = new Telerik.Reporting.GraphGroup();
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
            this.tblQuestionAnswerWiseEmployeeSummary.Body.SetCellContent(0, 3, this.textBox186);
            this.tblQuestionAnswerWiseEmployeeSummary.Body.SetCellContent(0, 2, this.textBox187);
            tableGroup45.ReportItem = this.textBox188;
            tableGroup46.Name = "group3";
            tableGroup46.ReportItem = this.textBox189;
            tableGroup47.Name = "group12";
            tableGroup47.ReportItem = this.textBox190;
            tableGroup48.Name = "group11";
            tableGroup48.ReportItem = this.textBox194;
            tableGroup49.Name = "group10";
            tableGroup49.ReportItem = this.textBox195;
            this.tblQuestionAnswerWiseEmployeeSummary.ColumnGroups.Add(tableGroup45);
            this.tblQuestionAnswerWiseEmployeeSummary.ColumnGroups.Add(tableGroup46);
            this.tblQuestionAnswerWiseEmployeeSummary.ColumnGroups.Add(tableGroup47);
            this.tblQuestionAnswerWiseEmployeeSummary.ColumnGroups.Add(tableGroup48);
            this.tblQuestionAnswerWiseEmployeeSummary.ColumnGroups.Add(tableGroup49);
            this.tblQuestionAnswerWiseEmployeeSummary.ColumnHeadersPrintOnEveryPage = true;
            this.tblQuestionAnswerWiseEmployeeSummary.DataSource = null;
            this.tblQuestionAnswerWiseEmployeeSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox177,
            this.textBox184,
            this.textBox185,
            this.textBox186,
            this.textBox187,
            this.textBox188,
            this.textBox189,
            this.textBox190,
            this.textBox194,
            this.textBox195});
            this.tblQuestionAnswerWiseEmployeeSummary.KeepTogether = false;
            this.tblQuestionAnswerWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.063403747975826263D), Telerik.Reporting.Drawing.Unit.Cm(18.563156127929688D));
            this.tblQuestionAnswerWiseEmployeeSummary.Name = "tblQuestionAnswerWiseEmployeeSummary";
            this.tblQuestionAnswerWiseEmployeeSummary.NoDataMessage = "";
            this.tblQuestionAnswerWiseEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblQuestionAnswerWiseEmployeeSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblQuestionAnswerWiseEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblQuestionAnswerWiseEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblQuestionAnswerWiseEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblQuestionAnswerWiseEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            tableGroup51.Name = "group1";
            tableGroup50.ChildGroups.Add(tableGroup51);
            tableGroup50.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup50.Name = "Detail";
            this.tblQuestionAnswerWiseEmployeeSummary.RowGroups.Add(tableGroup50);
            this.tblQuestionAnswerWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.692331314086914D), Telerik.Reporting.Drawing.Unit.Cm(1.4446263313293457D));
            this.tblQuestionAnswerWiseEmployeeSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblQuestionAnswerWiseEmployeeSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblQuestionAnswerWiseEmployeeSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblQuestionAnswerWiseEmployeeSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblQuestionAnswerWiseEmployeeSummary.Style.Font.Name = "Century Gothic";
            this.tblQuestionAnswerWiseEmployeeSummary.StyleName = "Normal.TableNormal";
            this.textBox177.Name = "textBox177";
            this.textBox177.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.0981156826019287D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox177.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox177.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox177.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox177.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox177.Style.Font.Name = "Century Gothic";
            this.textBox177.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox177.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox177.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox177.StyleName = "Normal.TableBody";
            this.textBox177.Value = "= Fields.EmployeeName";
            formattingRule17.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsQuestion", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule17.Style.Font.Bold = true;
            formattingRule18.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsQuestion", Telerik.Reporting.FilterOperator.Equal, "False"));
            formattingRule18.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.5D);
            this.textBox184.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule17,
            formattingRule18});
            this.textBox184.Name = "textBox184";
            this.textBox184.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(10.315799713134766D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox184.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox184.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox184.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox184.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox184.Style.Font.Name = "Century Gothic";
            this.textBox184.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox184.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox184.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox184.StyleName = "Normal.TableBody";
            this.textBox184.Value = "= Fields.QuestionAnswer";
            formattingRule19.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsQuestion", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule19.Style.Font.Bold = true;
            this.textBox185.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule19});
            this.textBox185.Name = "textBox185";
            this.textBox185.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.4852073192596436D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox185.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox185.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox185.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox185.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox185.Style.Font.Name = "Century Gothic";
            this.textBox185.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox185.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox185.StyleName = "Normal.TableBody";
            this.textBox185.Value = "= Fields.AverageDuration";
            this.textBox186.Format = "{0:0.00}";
            this.textBox186.Name = "textBox186";
            this.textBox186.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1371665000915527D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox186.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox186.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox186.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox186.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox186.Style.Font.Name = "Century Gothic";
            this.textBox186.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox186.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox186.StyleName = "Normal.TableBody";
            this.textBox186.Value = "= Fields.Percentage";
            formattingRule20.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsQuestion", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule20.Style.Font.Bold = true;
            this.textBox187.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule20});
            this.textBox187.Name = "textBox187";
            this.textBox187.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.6560419797897339D), Telerik.Reporting.Drawing.Unit.Cm(0.68262571096420288D));
            this.textBox187.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox187.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox187.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox187.Style.Font.Name = "Century Gothic";
            this.textBox187.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox187.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox187.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox187.StyleName = "Normal.TableBody";
            this.textBox187.Value = "= Fields.Total";
            this.panelPopularThemepage.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtPopularThemepagesDescription,
            this.txtPopularThemepagesTitle,
            this.shape20,
            this.grphPopularThemepages});
            this.panelPopularThemepage.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(91.653488159179688D));
            this.panelPopularThemepage.Name = "panelPopularThemepage";
            this.panelPopularThemepage.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(21.082025527954102D));
            this.txtPopularThemepagesDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23812499642372131D), Telerik.Reporting.Drawing.Unit.Cm(0.97895830869674683D));
            this.txtPopularThemepagesDescription.Name = "txtPopularThemepagesDescription";
            this.txtPopularThemepagesDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtPopularThemepagesDescription.Style.Font.Name = "Century Gothic";
            this.txtPopularThemepagesDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtPopularThemepagesDescription.Value = "Popular Themepages description";
            this.txtPopularThemepagesTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.083333335816860199D));
            this.txtPopularThemepagesTitle.Name = "txtPopularThemepagesTitle";
            this.txtPopularThemepagesTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtPopularThemepagesTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtPopularThemepagesTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtPopularThemepagesTitle.Style.Font.Strikeout = false;
            this.txtPopularThemepagesTitle.Style.Font.Underline = false;
            this.txtPopularThemepagesTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtPopularThemepagesTitle.Value = "Popular Themepages";
            this.shape20.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.76199966669082642D));
            this.shape20.Name = "shape20";
            this.shape20.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape20.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.072004638612270355D));
            this.shape20.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape20.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.grphPopularThemepages.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.TopPopularThemeItemList"));
            categoryGroup57.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Title"));
            categoryGroup57.Name = "titleGroup";
            categoryGroup57.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Count", Telerik.Reporting.SortDirection.Asc));
            this.grphPopularThemepages.CategoryGroups.Add(categoryGroup57);
            colorPalette9.Colors.Add(System.Drawing.Color.SteelBlue);
            colorPalette9.Colors.Add(System.Drawing.Color.SkyBlue);
            this.grphPopularThemepages.ColorPalette = colorPalette9;
            this.grphPopularThemepages.CoordinateSystems.Add(this.cartesianCoordinateSystem10);
            this.grphPopularThemepages.DataSource = null;
            this.grphPopularThemepages.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphPopularThemepages.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphPopularThemepages.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.00010001560440286994D), Telerik.Reporting.Drawing.Unit.Cm(1.9951494932174683D));
            this.grphPopularThemepages.Name = "grphPopularThemepages";
            this.grphPopularThemepages.NoDataMessage = "";
            this.grphPopularThemepages.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.grphPopularThemepages.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphPopularThemepages.NoDataStyle.Font.Name = "Century Gothic";
            this.grphPopularThemepages.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphPopularThemepages.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphPopularThemepages.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphPopularThemepages.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphPopularThemepages.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphPopularThemepages.Series.Add(this.barSeries13);
            this.grphPopularThemepages.SeriesGroups.Add(seriesGroup49);
            this.grphPopularThemepages.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.557899475097656D), Telerik.Reporting.Drawing.Unit.Cm(18.540000915527344D));
            this.grphPopularThemepages.Style.Font.Name = "Century Gothic";
            this.grphPopularThemepages.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.grphPopularThemepages.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPopularThemepages.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPopularThemepages.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPopularThemepages.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            graphTitle45.Position = Telerik.Reporting.GraphItemPosition.Top;
            graphTitle45.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle45.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle45.Style.Visible = false;
            graphTitle45.Text = "graph1";
            this.grphPopularThemepages.Titles.Add(graphTitle45);
            //
            //cartesianCoordinateSystem7
            //
            this.cartesianCoordinateSystem10.Name = "cartesianCoordinateSystem7";
            this.cartesianCoordinateSystem10.XAxis = this.graphAxis69;
            this.cartesianCoordinateSystem10.YAxis = this.graphAxis70;
            this.graphAxis69.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis69.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis69.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis69.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis69.MinorGridLineStyle.Visible = false;
            this.graphAxis69.Name = "graphAxis59";
            this.graphAxis69.Scale = numericalScale9;
            this.graphAxis70.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis70.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis70.MaxSize = Telerik.Reporting.Drawing.Unit.Inch(2.5D);
            this.graphAxis70.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis70.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis70.MinorGridLineStyle.Visible = false;
            this.graphAxis70.Name = "graphAxis60";
            this.graphAxis70.Scale = categoryScale9;
            //
            //barSeries11
            //
            this.barSeries13.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked;
            this.barSeries13.CategoryGroup = categoryGroup57;
            this.barSeries13.CoordinateSystem = this.cartesianCoordinateSystem10;
            this.barSeries13.DataPointLabel = "= (Fields.Count)";
            this.barSeries13.DataPointLabelAlignment = Telerik.Reporting.BarDataPointLabelAlignment.Center;
            this.barSeries13.DataPointLabelStyle.Font.Bold = true;
            this.barSeries13.DataPointLabelStyle.Visible = true;
            this.barSeries13.DataPointStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.barSeries13.DataPointStyle.Visible = true;
            this.barSeries13.LegendItem.Style.Visible = false;
            this.barSeries13.LegendItem.Value = "= Fields.Title";
            this.barSeries13.Name = "barSeries11";
            seriesGroup49.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Title"));
            seriesGroup49.Name = "titleGroup1";
            seriesGroup49.Sortings.Add(new Telerik.Reporting.Sorting("=Fields.Count", Telerik.Reporting.SortDirection.Asc));
            this.barSeries13.SeriesGroup = seriesGroup49;
            this.barSeries13.X = "= (Fields.Count)";
            this.panelSocialMedia.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtTotalMessagesMade,
            this.grphHandlingTimeSocialMedia1,
            this.tblHandlingTimeSocialMedia,
            this.shape24,
            this.txtHandlingTimeSocialMediaTitle,
            this.txtHandlingTimeSocialMediaDescription,
            this.txtSocialMediaMetricTitle,
            this.tblSocialMediaMetricTable,
            this.txtTotalMessagesMadeSocialMediaMetric,
            this.txtSocialMediaMetricDescription,
            this.shape25,
            this.grphContactHandlingSocialMedia,
            this.graph1});
            this.panelSocialMedia.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.037479147315025329D), Telerik.Reporting.Drawing.Unit.Inch(46.69290542602539D));
            this.panelSocialMedia.Name = "panelSocialMedia";
            this.panelSocialMedia.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(22.521146774291992D));
            this.txtTotalMessagesMade.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23812499642372131D), Telerik.Reporting.Drawing.Unit.Cm(4.069291114807129D));
            this.txtTotalMessagesMade.Name = "txtTotalMessagesMade";
            this.txtTotalMessagesMade.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.381875038146973D), Telerik.Reporting.Drawing.Unit.Cm(0.50800156593322754D));
            this.txtTotalMessagesMade.Style.Font.Name = "Century Gothic";
            this.txtTotalMessagesMade.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtTotalMessagesMade.Value = resources.GetString("txtTotalMessagesMade.Value");
            this.grphHandlingTimeSocialMedia1.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerHandlingTimeForSocialMedia"));
            categoryGroup58.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            categoryGroup58.Name = "periodGroup2";
            this.grphHandlingTimeSocialMedia1.CategoryGroups.Add(categoryGroup58);
            this.grphHandlingTimeSocialMedia1.CoordinateSystems.Add(this.cartesianCoordinateSystem11);
            this.grphHandlingTimeSocialMedia1.DataSource = null;
            this.grphHandlingTimeSocialMedia1.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphHandlingTimeSocialMedia1.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphHandlingTimeSocialMedia1.Legend.Style.Visible = false;
            this.grphHandlingTimeSocialMedia1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.21166665852069855D), Telerik.Reporting.Drawing.Unit.Cm(6.1065826416015625D));
            this.grphHandlingTimeSocialMedia1.Name = "grphHandlingTimeSocialMedia1";
            this.grphHandlingTimeSocialMedia1.NoDataMessage = "";
            this.grphHandlingTimeSocialMedia1.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.grphHandlingTimeSocialMedia1.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphHandlingTimeSocialMedia1.NoDataStyle.Font.Name = "Century Gothic";
            this.grphHandlingTimeSocialMedia1.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphHandlingTimeSocialMedia1.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphHandlingTimeSocialMedia1.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphHandlingTimeSocialMedia1.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphHandlingTimeSocialMedia1.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphHandlingTimeSocialMedia1.Series.Add(this.barSeries15);
            this.grphHandlingTimeSocialMedia1.SeriesGroups.Add(seriesGroup50);
            this.grphHandlingTimeSocialMedia1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(18.98659896850586D), Telerik.Reporting.Drawing.Unit.Cm(6.3394160270690918D));
            this.grphHandlingTimeSocialMedia1.Style.Font.Name = "Century Gothic";
            this.grphHandlingTimeSocialMedia1.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeSocialMedia1.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeSocialMedia1.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeSocialMedia1.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            graphTitle46.Position = Telerik.Reporting.GraphItemPosition.Top;
            graphTitle46.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle46.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle46.Text = "Average call duration";
            this.grphHandlingTimeSocialMedia1.Titles.Add(graphTitle46);
            //
            //cartesianCoordinateSystem5
            //
            this.cartesianCoordinateSystem11.Name = "cartesianCoordinateSystem5";
            this.cartesianCoordinateSystem11.XAxis = this.graphAxis72;
            this.cartesianCoordinateSystem11.YAxis = this.graphAxis73;
            this.graphAxis72.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis72.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis72.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis72.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis72.MinorGridLineStyle.Visible = false;
            this.graphAxis72.Name = "graphAxis20";
            this.graphAxis72.Scale = categoryScale10;
            this.graphAxis72.Style.Font.Name = "Century Gothic";
            this.graphAxis73.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis73.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis73.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis73.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis73.MinorGridLineStyle.Visible = false;
            this.graphAxis73.Name = "graphAxis19";
            this.graphAxis73.Scale = numericalScale10;
            this.graphAxis73.Title = "Minutes";
            this.graphAxis73.TitleStyle.Font.Name = "Century Gothic";
            this.graphAxis73.TitleStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            //
            //barSeries5
            //
            this.barSeries15.CategoryGroup = categoryGroup58;
            this.barSeries15.CoordinateSystem = this.cartesianCoordinateSystem11;
            this.barSeries15.DataPointLabel = "= (Fields.DoubleValue)";
            this.barSeries15.DataPointLabelStyle.Visible = false;
            this.barSeries15.DataPointStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.barSeries15.DataPointStyle.Visible = true;
            this.barSeries15.LegendItem.Value = "= Fields.Period";
            this.barSeries15.Name = "barSeries5";
            seriesGroup50.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            seriesGroup50.Name = "periodGroup3";
            this.barSeries15.SeriesGroup = seriesGroup50;
            this.barSeries15.Y = "= (Fields.DoubleValue)";
            this.tblHandlingTimeSocialMedia.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerHandlingTimeNormTableDataForSocialMedia"));
            this.tblHandlingTimeSocialMedia.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.5926666259765625D)));
            this.tblHandlingTimeSocialMedia.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.831191062927246D)));
            this.tblHandlingTimeSocialMedia.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.304492473602295D)));
            this.tblHandlingTimeSocialMedia.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.182816505432129D)));
            this.tblHandlingTimeSocialMedia.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.1058335304260254D)));
            this.tblHandlingTimeSocialMedia.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.68262583017349243D)));
            this.tblHandlingTimeSocialMedia.Body.SetCellContent(0, 1, this.textBox125);
            this.tblHandlingTimeSocialMedia.Body.SetCellContent(0, 2, this.textBox179);
            this.tblHandlingTimeSocialMedia.Body.SetCellContent(0, 3, this.textBox180);
            this.tblHandlingTimeSocialMedia.Body.SetCellContent(0, 0, this.textBox200);
            this.tblHandlingTimeSocialMedia.Body.SetCellContent(0, 4, this.textBox197);
            tableGroup53.Name = "group14";
            tableGroup53.ReportItem = this.textBox196;
            tableGroup54.ReportItem = this.textBox181;
            tableGroup55.ReportItem = this.textBox191;
            tableGroup56.Name = "group2";
            tableGroup56.ReportItem = this.textBox192;
            tableGroup57.Name = "group15";
            tableGroup57.ReportItem = this.textBox198;
            this.tblHandlingTimeSocialMedia.ColumnGroups.Add(tableGroup53);
            this.tblHandlingTimeSocialMedia.ColumnGroups.Add(tableGroup54);
            this.tblHandlingTimeSocialMedia.ColumnGroups.Add(tableGroup55);
            this.tblHandlingTimeSocialMedia.ColumnGroups.Add(tableGroup56);
            this.tblHandlingTimeSocialMedia.ColumnGroups.Add(tableGroup57);
            this.tblHandlingTimeSocialMedia.DataSource = null;
            this.tblHandlingTimeSocialMedia.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox125,
            this.textBox179,
            this.textBox180,
            this.textBox200,
            this.textBox197,
            this.textBox196,
            this.textBox181,
            this.textBox191,
            this.textBox192,
            this.textBox198});
            this.tblHandlingTimeSocialMedia.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23812499642372131D), Telerik.Reporting.Drawing.Unit.Cm(2.2965829372406006D));
            this.tblHandlingTimeSocialMedia.Name = "tblHandlingTimeSocialMedia";
            tableGroup58.Name = "group1";
            tableGroup52.ChildGroups.Add(tableGroup58);
            tableGroup52.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup52.Name = "Detail";
            this.tblHandlingTimeSocialMedia.RowGroups.Add(tableGroup52);
            this.tblHandlingTimeSocialMedia.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(13.017000198364258D), Telerik.Reporting.Drawing.Unit.Cm(1.4446264505386353D));
            this.tblHandlingTimeSocialMedia.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblHandlingTimeSocialMedia.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblHandlingTimeSocialMedia.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblHandlingTimeSocialMedia.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblHandlingTimeSocialMedia.Style.Font.Name = "Century Gothic";
            this.tblHandlingTimeSocialMedia.StyleName = "Normal.TableNormal";
            this.textBox125.Name = "textBox125";
            this.textBox125.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.83119153976440429D), Telerik.Reporting.Drawing.Unit.Cm(0.6826257705688477D));
            this.textBox125.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox125.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox125.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox125.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox125.Style.Font.Name = "Century Gothic";
            this.textBox125.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox125.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox125.StyleName = "Normal.TableBody";
            this.textBox125.Value = "= Fields.WithInTime";
            this.textBox179.Name = "textBox179";
            this.textBox179.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.3044931888580322D), Telerik.Reporting.Drawing.Unit.Cm(0.6826257705688477D));
            this.textBox179.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox179.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox179.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox179.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox179.Style.Font.Name = "Century Gothic";
            this.textBox179.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox179.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox179.StyleName = "Normal.TableBody";
            this.textBox179.Value = "= Fields.OutsideTime";
            this.textBox180.Name = "textBox180";
            this.textBox180.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.18281626701355D), Telerik.Reporting.Drawing.Unit.Cm(0.6826257705688477D));
            this.textBox180.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox180.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox180.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox180.Style.Font.Name = "Century Gothic";
            this.textBox180.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox180.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox180.StyleName = "Normal.TableBody";
            this.textBox180.Value = "= (Fields.WithInTime + Fields.OutsideTime)";
            this.textBox200.Name = "textBox200";
            this.textBox200.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5926668643951416D), Telerik.Reporting.Drawing.Unit.Cm(0.6826257705688477D));
            this.textBox200.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox200.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox200.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox200.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox200.Style.Font.Name = "Century Gothic";
            this.textBox200.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox200.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox200.StyleName = "Normal.TableBody";
            this.textBox200.Value = "= Fields.Type";
            this.textBox197.Name = "textBox197";
            this.textBox197.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1058332920074463D), Telerik.Reporting.Drawing.Unit.Cm(0.6826257705688477D));
            this.textBox197.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox197.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox197.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox197.Style.Font.Name = "Century Gothic";
            this.textBox197.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox197.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox197.StyleName = "Normal.TableBody";
            this.textBox197.Value = "= Fields.Percentage";
            this.shape24.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.76199966669082642D));
            this.shape24.Name = "shape24";
            this.shape24.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape24.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.072004638612270355D));
            this.shape24.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape24.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtHandlingTimeSocialMediaTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.099999748170375824D));
            this.txtHandlingTimeSocialMediaTitle.Name = "txtHandlingTimeSocialMediaTitle";
            this.txtHandlingTimeSocialMediaTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtHandlingTimeSocialMediaTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtHandlingTimeSocialMediaTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtHandlingTimeSocialMediaTitle.Style.Font.Strikeout = false;
            this.txtHandlingTimeSocialMediaTitle.Style.Font.Underline = false;
            this.txtHandlingTimeSocialMediaTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtHandlingTimeSocialMediaTitle.Value = "Contacts handling time [Social media channel]";
            this.txtHandlingTimeSocialMediaDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23812499642372131D), Telerik.Reporting.Drawing.Unit.Cm(1.0001246929168701D));
            this.txtHandlingTimeSocialMediaDescription.Name = "txtHandlingTimeSocialMediaDescription";
            this.txtHandlingTimeSocialMediaDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtHandlingTimeSocialMediaDescription.Style.Font.Name = "Century Gothic";
            this.txtHandlingTimeSocialMediaDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtHandlingTimeSocialMediaDescription.Value = resources.GetString("txtHandlingTimeSocialMediaDescription.Value");
            this.txtSocialMediaMetricTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.060281373560428619D), Telerik.Reporting.Drawing.Unit.Inch(5.099999904632568D));
            this.txtSocialMediaMetricTitle.Name = "txtSocialMediaMetricTitle";
            this.txtSocialMediaMetricTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtSocialMediaMetricTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtSocialMediaMetricTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtSocialMediaMetricTitle.Style.Font.Strikeout = false;
            this.txtSocialMediaMetricTitle.Style.Font.Underline = false;
            this.txtSocialMediaMetricTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtSocialMediaMetricTitle.Value = "Social media metric";
            this.tblSocialMediaMetricTable.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.SocialMediaContactsMetricTable"));
            this.tblSocialMediaMetricTable.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.5926663875579834D)));
            this.tblSocialMediaMetricTable.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.3032498359680176D)));
            this.tblSocialMediaMetricTable.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.47245454788208D)));
            this.tblSocialMediaMetricTable.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.3809990882873535D)));
            this.tblSocialMediaMetricTable.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.000000238418579D)));
            this.tblSocialMediaMetricTable.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D)));
            this.tblSocialMediaMetricTable.Body.SetCellContent(0, 1, this.textBox199);
            this.tblSocialMediaMetricTable.Body.SetCellContent(0, 2, this.textBox201);
            this.tblSocialMediaMetricTable.Body.SetCellContent(0, 3, this.textBox202);
            this.tblSocialMediaMetricTable.Body.SetCellContent(0, 4, this.textBox203);
            this.tblSocialMediaMetricTable.Body.SetCellContent(0, 0, this.textBox209);
            tableGroup59.Name = "group16";
            tableGroup59.ReportItem = this.textBox193;
            tableGroup60.ReportItem = this.textBox204;
            tableGroup61.ReportItem = this.textBox205;
            tableGroup62.Name = "group";
            tableGroup62.ReportItem = this.textBox206;
            tableGroup63.Name = "group5";
            tableGroup63.ReportItem = this.textBox207;
            this.tblSocialMediaMetricTable.ColumnGroups.Add(tableGroup59);
            this.tblSocialMediaMetricTable.ColumnGroups.Add(tableGroup60);
            this.tblSocialMediaMetricTable.ColumnGroups.Add(tableGroup61);
            this.tblSocialMediaMetricTable.ColumnGroups.Add(tableGroup62);
            this.tblSocialMediaMetricTable.ColumnGroups.Add(tableGroup63);
            this.tblSocialMediaMetricTable.DataSource = null;
            this.tblSocialMediaMetricTable.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox199,
            this.textBox201,
            this.textBox202,
            this.textBox203,
            this.textBox209,
            this.textBox193,
            this.textBox204,
            this.textBox205,
            this.textBox206,
            this.textBox207});
            this.tblSocialMediaMetricTable.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.16898967325687408D), Telerik.Reporting.Drawing.Unit.Cm(15.028332710266113D));
            this.tblSocialMediaMetricTable.Name = "tblSocialMediaMetricTable";
            tableGroup64.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup64.Name = "Detail";
            this.tblSocialMediaMetricTable.RowGroups.Add(tableGroup64);
        }
        #endregion
    }
}
