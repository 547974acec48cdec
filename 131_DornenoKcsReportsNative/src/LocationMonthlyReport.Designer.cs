namespace Dorneno.Kcs.Reports.Native
{
    public partial class LocationMonthlyReport : Telerik.Reporting.Report
    {
        private void InitializePopularThemepagesAndSocialMedia()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocationMonthlyReport));
            Telerik.Reporting.Drawing.FormattingRule formattingRule1 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule2 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.GraphGroup graphGroup1 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.Drawing.ColorPalette colorPalette1 = new Telerik.Reporting.Drawing.ColorPalette();
            Telerik.Reporting.GraphTitle graphTitle1 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.NumericalScale numericalScale1 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale1 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.GraphGroup graphGroup2 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphGroup graphGroup3 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphTitle graphTitle2 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.CategoryScale categoryScale2 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale2 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.GraphGroup graphGroup4 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphGroup graphGroup5 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphTitle graphTitle3 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.CategoryScale categoryScale3 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale3 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.GraphGroup graphGroup6 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.TableGroup tableGroup1 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup2 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup3 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup4 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup5 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup6 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup7 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup8 = new Telerik.Reporting.TableGroup();
            this.textBox161.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox161.Style.Font.Name = "Century Gothic";
            this.textBox161.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.1000000014901161);
            this.textBox161.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox161.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox161.StyleName = "Normal.TableBody";
            this.textBox161.Value = "= Fields.QuestionAnswer";
            formattingRule1.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsQuestion", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule1.Style.Font.Bold = true;
            this.textBox162.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule1});
            this.textBox162.Name = "textBox162";
            this.textBox162.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.622901201248169), Telerik.Reporting.Drawing.Unit.Cm(0.6826258301734924));
            this.textBox162.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox162.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox162.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox162.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox162.Style.Font.Name = "Century Gothic";
            this.textBox162.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox162.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox162.StyleName = "Normal.TableBody";
            this.textBox162.Value = "= Fields.AverageDuration";
            this.textBox163.Format = "{0:0.00}";
            this.textBox163.Name = "textBox163";
            this.textBox163.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.0913541316986084), Telerik.Reporting.Drawing.Unit.Cm(0.6826258301734924));
            this.textBox163.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox163.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox163.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox163.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox163.Style.Font.Name = "Century Gothic";
            this.textBox163.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox163.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox163.StyleName = "Normal.TableBody";
            this.textBox163.Value = "= Fields.Percentage";
            formattingRule2.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsQuestion", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule2.Style.Font.Bold = true;
            this.textBox164.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule2});
            this.textBox164.Name = "textBox164";
            this.textBox164.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.7089579105377197), Telerik.Reporting.Drawing.Unit.Cm(0.6826258301734924));
            this.textBox164.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox164.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox164.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox164.Style.Font.Name = "Century Gothic";
            this.textBox164.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.1000000014901161);
            this.textBox164.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox164.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox164.StyleName = "Normal.TableBody";
            this.textBox164.Value = "= Fields.Total";
            this.panelPopularThemepage.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                        this.txtPopularThemepagesDescription,
                        this.txtPopularThemepagesTitle,
                        this.shape17,
                        this.grphPopularThemepages});
            this.panelPopularThemepage.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.02289581298828125), Telerik.Reporting.Drawing.Unit.Inch(96.21572875976562));
            this.panelPopularThemepage.Name = "panelPopularThemepage";
            this.panelPopularThemepage.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195), Telerik.Reporting.Drawing.Unit.Cm(16.256004333496094));
            // 
            // txtPopularThemepagesDescription
            // 
            this.txtPopularThemepagesDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213), Telerik.Reporting.Drawing.Unit.Cm(0.9789583086967468));
            this.txtPopularThemepagesDescription.Name = "txtPopularThemepagesDescription";
            this.txtPopularThemepagesDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059));
            this.txtPopularThemepagesDescription.Style.Font.Name = "Century Gothic";
            this.txtPopularThemepagesDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtPopularThemepagesDescription.Value = "Popular themepages description";
            // 
            // txtPopularThemepagesTitle
            // 
            this.txtPopularThemepagesTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375), Telerik.Reporting.Drawing.Unit.Inch(0.0833333358168602));
            this.txtPopularThemepagesTitle.Name = "txtPopularThemepagesTitle";
            this.txtPopularThemepagesTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541), Telerik.Reporting.Drawing.Unit.Inch(0.2000002115964889));
            this.txtPopularThemepagesTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtPopularThemepagesTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtPopularThemepagesTitle.Style.Font.Strikeout = false;
            this.txtPopularThemepagesTitle.Style.Font.Underline = false;
            this.txtPopularThemepagesTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtPopularThemepagesTitle.Value = "Popular themepages";
            // 
            // shape17
            // 
            this.shape17.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7619996666908264));
            this.shape17.Name = "shape17";
            this.shape17.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape17.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036));
            this.shape17.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape17.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // grphPopularThemepages
            // 
            graphGroup1.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            graphGroup1.Name = "titleGroup";
            graphGroup1.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Period", Telerik.Reporting.SortDirection.Asc));
            this.grphPopularThemepages.CategoryGroups.Add(graphGroup1);
            colorPalette1.Colors.Add(System.Drawing.Color.SteelBlue);
            colorPalette1.Colors.Add(System.Drawing.Color.SkyBlue);
            this.grphPopularThemepages.ColorPalette = colorPalette1;
            this.grphPopularThemepages.CoordinateSystems.Add(this.cartesianCoordinateSystem9);
            this.grphPopularThemepages.DataSource = null;
            this.grphPopularThemepages.Legend.Position = Telerik.Reporting.GraphItemPosition.Below;
            this.grphPopularThemepages.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphPopularThemepages.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphPopularThemepages.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.0001000180927803739D), Telerik.Reporting.Drawing.Unit.Cm(2.1319499015808105D));
            this.grphPopularThemepages.Name = "grphPopularThemepages";
            this.grphPopularThemepages.NoDataMessage = "";
            this.grphPopularThemepages.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.grphPopularThemepages.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphPopularThemepages.NoDataStyle.Font.Name = "Century Gothic";
            this.grphPopularThemepages.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphPopularThemepages.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphPopularThemepages.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphPopularThemepages.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphPopularThemepages.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphPopularThemepages.Series.Add(this.barSeries12);
            this.grphPopularThemepages.SeriesGroups.Add(graphGroup2);
            this.grphPopularThemepages.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.557798385620117D), Telerik.Reporting.Drawing.Unit.Cm(13.616061210632324D));
            this.grphPopularThemepages.Style.Font.Name = "Century Gothic";
            this.grphPopularThemepages.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.grphPopularThemepages.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPopularThemepages.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPopularThemepages.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPopularThemepages.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            graphTitle1.Position = Telerik.Reporting.GraphItemPosition.Right;
            graphTitle1.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle1.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle1.Style.Visible = false;
            graphTitle1.Text = "graph1";
            this.grphPopularThemepages.Titles.Add(graphTitle1);
            // 
            // cartesianCoordinateSystem9
            // 
            this.cartesianCoordinateSystem9.Name = "cartesianCoordinateSystem17";
            this.cartesianCoordinateSystem9.XAxis = this.graphAxis93;
            this.cartesianCoordinateSystem9.YAxis = this.graphAxis94;
            this.graphAxis93.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis93.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis93.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis93.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis93.MinorGridLineStyle.Visible = false;
            this.graphAxis93.Name = "GraphAxis1";
            this.graphAxis93.Scale = numericalScale1;
            this.graphAxis94.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis94.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis94.MaxSize = Telerik.Reporting.Drawing.Unit.Inch(2.5D);
            this.graphAxis94.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis94.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis94.MinorGridLineStyle.Visible = false;
            this.graphAxis94.Name = "GraphAxis2";
            this.graphAxis94.Scale = categoryScale1;
            // 
            // barSeries12
            // 
            this.barSeries12.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked;
            this.barSeries12.CategoryGroup = graphGroup1;
            this.barSeries12.CoordinateSystem = this.cartesianCoordinateSystem9;
            this.barSeries12.LegendItem.Value = "= Fields.Location";
            graphGroup2.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Location"));
            graphGroup2.Name = "titleGroup1";
            graphGroup2.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Location", Telerik.Reporting.SortDirection.Asc));
            this.barSeries12.SeriesGroup = graphGroup2;
            this.barSeries12.X = "= (Fields.Value)";
            this.panelSocialMedia.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                        this.txtTotalSocialMediaContacts,
                        this.grphHandlingTimeSocialMedia,
                        this.grphHandlingTimeSocialMedia1,
                        this.shape21,
                        this.txtHandlingTimeSocialMediaTitle,
                        this.txtHandlingTimeSocialMediaDescription,
                        this.tblHandlingTimeSocialMedia,
                        this.panel2});
            this.panelSocialMedia.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.022935232147574425), Telerik.Reporting.Drawing.Unit.Inch(41.57716369628906));
            this.panelSocialMedia.Name = "panelSocialMedia";
            this.panelSocialMedia.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(20.041744232177734), Telerik.Reporting.Drawing.Unit.Cm(31.50001335144043));
            // 
            // txtTotalSocialMediaContacts
            // 
            this.txtTotalSocialMediaContacts.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.21176677942276D), Telerik.Reporting.Drawing.Unit.Cm(4.600008487701416D));
            this.txtTotalSocialMediaContacts.Name = "txtTotalSocialMediaContacts";
            this.txtTotalSocialMediaContacts.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.381875038146973D), Telerik.Reporting.Drawing.Unit.Cm(0.5080015659332275D));
            this.txtTotalSocialMediaContacts.Style.Font.Name = "Century Gothic";
            this.txtTotalSocialMediaContacts.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            this.txtTotalSocialMediaContacts.Value = resources.GetString("txtTotalSocialMediaContacts.Value");
            // 
            // grphHandlingTimeSocialMedia
            // 
            graphGroup3.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Location"));
            graphGroup3.Name = "ctgGrpPhoneChannel";
            this.grphHandlingTimeSocialMedia.CategoryGroups.Add(graphGroup3);
            this.grphHandlingTimeSocialMedia.CoordinateSystems.Add(this.cartesianCoordinateSystem19);
            this.grphHandlingTimeSocialMedia.DataSource = null;
            this.grphHandlingTimeSocialMedia.Legend.Position = Telerik.Reporting.GraphItemPosition.Below;
            this.grphHandlingTimeSocialMedia.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphHandlingTimeSocialMedia.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphHandlingTimeSocialMedia.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.18872232735157013D), Telerik.Reporting.Drawing.Unit.Cm(6.09999942779541D));
            this.grphHandlingTimeSocialMedia.Name = "grphHandlingTimeSocialMedia";
            this.grphHandlingTimeSocialMedia.NoDataMessage = "";
            this.grphHandlingTimeSocialMedia.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.grphHandlingTimeSocialMedia.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphHandlingTimeSocialMedia.NoDataStyle.Font.Name = "Century Gothic";
            this.grphHandlingTimeSocialMedia.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphHandlingTimeSocialMedia.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphHandlingTimeSocialMedia.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphHandlingTimeSocialMedia.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphHandlingTimeSocialMedia.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphHandlingTimeSocialMedia.Series.Add(this.barSeries15);
            this.grphHandlingTimeSocialMedia.SeriesGroups.Add(graphGroup4);
            this.grphHandlingTimeSocialMedia.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.036001205444336D), Telerik.Reporting.Drawing.Unit.Cm(7.366001129150391D));
            this.grphHandlingTimeSocialMedia.Style.Font.Name = "Century Gothic";
            this.grphHandlingTimeSocialMedia.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.grphHandlingTimeSocialMedia.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeSocialMedia.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeSocialMedia.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeSocialMedia.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            graphTitle2.Position = Telerik.Reporting.GraphItemPosition.Right;
            graphTitle2.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle2.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle2.Style.Visible = false;
            graphTitle2.Text = "graph2";
            this.grphHandlingTimeSocialMedia.Titles.Add(graphTitle2);
            // 
            // cartesianCoordinateSystem19
            // 
            this.cartesianCoordinateSystem19.Name = "cartesianCoordinateSystem13";
            this.cartesianCoordinateSystem19.XAxis = this.graphAxis95;
            this.cartesianCoordinateSystem19.YAxis = this.graphAxis96;
            this.graphAxis95.LabelAngle = 315;
            this.graphAxis95.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis95.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis95.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis95.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis95.MinorGridLineStyle.Visible = false;
            this.graphAxis95.Name = "GraphAxis1";
            this.graphAxis95.Scale = categoryScale2;
            this.graphAxis96.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis96.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis96.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis96.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis96.MinorGridLineStyle.Visible = false;
            this.graphAxis96.Name = "GraphAxis2";
            this.graphAxis96.Scale = numericalScale2;
            // 
            // barSeries15
            // 
            this.barSeries15.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked;
            this.barSeries15.CategoryGroup = graphGroup3;
            this.barSeries15.CoordinateSystem = this.cartesianCoordinateSystem19;
            this.barSeries15.LegendItem.Value = "= Fields.Period";
            graphGroup4.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            graphGroup4.Name = "srsGrpPhoneChannel";
            graphGroup4.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Period", Telerik.Reporting.SortDirection.Asc));
            this.barSeries15.SeriesGroup = graphGroup4;
            this.barSeries15.Y = "= (Fields.Value)";
            // 
            // grphHandlingTimeSocialMedia1
            // 
            graphGroup5.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            graphGroup5.Name = "graphGroup2";
            this.grphHandlingTimeSocialMedia1.CategoryGroups.Add(graphGroup5);
            this.grphHandlingTimeSocialMedia1.CoordinateSystems.Add(this.cartesianCoordinateSystem20);
            this.grphHandlingTimeSocialMedia1.DataSource = null;
            this.grphHandlingTimeSocialMedia1.Legend.Position = Telerik.Reporting.GraphItemPosition.Below;
            this.grphHandlingTimeSocialMedia1.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphHandlingTimeSocialMedia1.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphHandlingTimeSocialMedia1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.15884560346603394D), Telerik.Reporting.Drawing.Unit.Cm(13.800004959106445D));
            this.grphHandlingTimeSocialMedia1.Name = "grphHandlingTimeSocialMedia1";
            this.grphHandlingTimeSocialMedia1.NoDataMessage = "";
            this.grphHandlingTimeSocialMedia1.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.grphHandlingTimeSocialMedia1.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphHandlingTimeSocialMedia1.NoDataStyle.Font.Name = "Century Gothic";
            this.grphHandlingTimeSocialMedia1.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphHandlingTimeSocialMedia1.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphHandlingTimeSocialMedia1.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphHandlingTimeSocialMedia1.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphHandlingTimeSocialMedia1.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphHandlingTimeSocialMedia1.Series.Add(this.barSeries16);
            this.grphHandlingTimeSocialMedia1.SeriesGroups.Add(graphGroup6);
            this.grphHandlingTimeSocialMedia1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(18.98659896850586D), Telerik.Reporting.Drawing.Unit.Cm(8.381994247436523D));
            this.grphHandlingTimeSocialMedia1.Style.Font.Name = "Century Gothic";
            this.grphHandlingTimeSocialMedia1.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.grphHandlingTimeSocialMedia1.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeSocialMedia1.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeSocialMedia1.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeSocialMedia1.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            graphTitle3.Position = Telerik.Reporting.GraphItemPosition.Right;
            graphTitle3.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle3.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle3.Text = "Average call duration";
            this.grphHandlingTimeSocialMedia1.Titles.Add(graphTitle3);
            // 
            // cartesianCoordinateSystem20
            // 
            this.cartesianCoordinateSystem20.Name = "cartesianCoordinateSystem14";
            this.cartesianCoordinateSystem20.XAxis = this.graphAxis97;
            this.cartesianCoordinateSystem20.YAxis = this.graphAxis98;
            this.graphAxis97.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis97.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis97.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis97.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis97.MinorGridLineStyle.Visible = false;
            this.graphAxis97.Name = "GraphAxis1";
            this.graphAxis97.Scale = categoryScale3;
            this.graphAxis98.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis98.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis98.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis98.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis98.MinorGridLineStyle.Visible = false;
            this.graphAxis98.Name = "GraphAxis2";
            this.graphAxis98.Scale = numericalScale3;
            // 
            // barSeries16
            // 
            this.barSeries16.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked;
            this.barSeries16.CategoryGroup = graphGroup5;
            this.barSeries16.CoordinateSystem = this.cartesianCoordinateSystem20;
            this.barSeries16.LegendItem.Value = "= Fields.Location";
            graphGroup6.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Location"));
            graphGroup6.Name = "graphGroup3";
            graphGroup6.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Location", Telerik.Reporting.SortDirection.Asc));
            this.barSeries16.SeriesGroup = graphGroup6;
            this.barSeries16.Y = "= (Fields.DoubleValue)";
            // 
            // shape21
            // 
            this.shape21.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7619996666908264));
            this.shape21.Name = "shape21";
            this.shape21.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape21.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036));
            this.shape21.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape21.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // txtHandlingTimeSocialMediaTitle
            // 
            this.txtHandlingTimeSocialMediaTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375), Telerik.Reporting.Drawing.Unit.Inch(0.09999974817037582));
            this.txtHandlingTimeSocialMediaTitle.Name = "txtHandlingTimeSocialMediaTitle";
            this.txtHandlingTimeSocialMediaTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541), Telerik.Reporting.Drawing.Unit.Inch(0.2000002115964889));
            this.txtHandlingTimeSocialMediaTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtHandlingTimeSocialMediaTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtHandlingTimeSocialMediaTitle.Style.Font.Strikeout = false;
            this.txtHandlingTimeSocialMediaTitle.Style.Font.Underline = false;
            this.txtHandlingTimeSocialMediaTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtHandlingTimeSocialMediaTitle.Value = "Contacts handling time [Social channel]";
            // 
            // txtHandlingTimeSocialMediaDescription
            // 
            this.txtHandlingTimeSocialMediaDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(1.0001246929168701D));
            this.txtHandlingTimeSocialMediaDescription.Name = "txtHandlingTimeSocialMediaDescription";
            this.txtHandlingTimeSocialMediaDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtHandlingTimeSocialMediaDescription.Style.Font.Name = "Century Gothic";
            this.txtHandlingTimeSocialMediaDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtHandlingTimeSocialMediaDescription.Value = resources.GetString("txtHandlingTimeSocialMediaDescription.Value");
            // 
            // tblHandlingTimeSocialMedia
            // 
            this.tblHandlingTimeSocialMedia.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.081028938293457D)));
            this.tblHandlingTimeSocialMedia.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.592665195465088D)));
            this.tblHandlingTimeSocialMedia.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.935685157775879D)));
            this.tblHandlingTimeSocialMedia.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.168518543243408D)));
            this.tblHandlingTimeSocialMedia.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.9101667404174805D)));
            this.tblHandlingTimeSocialMedia.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.5623912811279297D)));
            this.tblHandlingTimeSocialMedia.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826257109642029D)));
            this.tblHandlingTimeSocialMedia.Body.SetCellContent(0, 0, this.textBox159);
            this.tblHandlingTimeSocialMedia.Body.SetCellContent(0, 3, this.textBox171);
            this.tblHandlingTimeSocialMedia.Body.SetCellContent(0, 2, this.textBox172);
            this.tblHandlingTimeSocialMedia.Body.SetCellContent(0, 1, this.textBox185);
            this.tblHandlingTimeSocialMedia.Body.SetCellContent(0, 4, this.textBox182);
            this.tblHandlingTimeSocialMedia.Body.SetCellContent(0, 5, this.textBox184);
            tableGroup1.ReportItem = this.textBox173;
            this.tblHandlingTimeSocialMedia.ColumnGroups.Add(tableGroup1);
            tableGroup2.Name = "group14";
            tableGroup2.ReportItem = this.textBox158;
            this.tblHandlingTimeSocialMedia.ColumnGroups.Add(tableGroup2);
            tableGroup3.Name = "group3";
            tableGroup3.ReportItem = this.textBox179;
            this.tblHandlingTimeSocialMedia.ColumnGroups.Add(tableGroup3);
            tableGroup4.Name = "group2";
            tableGroup4.ReportItem = this.textBox180;
            this.tblHandlingTimeSocialMedia.ColumnGroups.Add(tableGroup4);
            tableGroup5.Name = "group15";
            tableGroup5.ReportItem = this.textBox183;
            this.tblHandlingTimeSocialMedia.ColumnGroups.Add(tableGroup5);
            tableGroup6.ReportItem = this.textBox181;
            this.tblHandlingTimeSocialMedia.ColumnGroups.Add(tableGroup6);
            this.tblHandlingTimeSocialMedia.DataSource = null;
            this.tblHandlingTimeSocialMedia.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                        this.textBox159,
                        this.textBox171,
                        this.textBox172,
                        this.textBox185,
                        this.textBox182,
                        this.textBox184,
                        this.textBox173,
                        this.textBox158,
                        this.textBox179,
                        this.textBox180,
                        this.textBox183,
                        this.textBox181});
            this.tblHandlingTimeSocialMedia.KeepTogether = false;
            this.tblHandlingTimeSocialMedia.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.29104167222976685D), Telerik.Reporting.Drawing.Unit.Cm(2.2860004901885986D));
            this.tblHandlingTimeSocialMedia.Name = "tblHandlingTimeSocialMedia";
            this.tblHandlingTimeSocialMedia.NoDataMessage = "";
            this.tblHandlingTimeSocialMedia.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblHandlingTimeSocialMedia.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblHandlingTimeSocialMedia.NoDataStyle.Font.Name = "Century Gothic";
            this.tblHandlingTimeSocialMedia.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblHandlingTimeSocialMedia.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblHandlingTimeSocialMedia.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            tableGroup8.Name = "group1";
            tableGroup7.ChildGroups.Add(tableGroup8);
            tableGroup7.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup7.Name = "Detail";
            this.tblHandlingTimeSocialMedia.RowGroups.Add(tableGroup7);
            this.tblHandlingTimeSocialMedia.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(18.250455856323242D), Telerik.Reporting.Drawing.Unit.Cm(1.4446262121200562D));
            this.tblHandlingTimeSocialMedia.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblHandlingTimeSocialMedia.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblHandlingTimeSocialMedia.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblHandlingTimeSocialMedia.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblHandlingTimeSocialMedia.Style.Font.Name = "Century Gothic";
            this.tblHandlingTimeSocialMedia.StyleName = "Normal.TableNormal";
            // 
            // textBox159
            // 
            this.textBox159.Name = "textBox159";
            this.textBox159.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.081029891967773D), Telerik.Reporting.Drawing.Unit.Cm(0.6826257109642029D));
            this.textBox159.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox159.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox159.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox159.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox159.Style.Font.Name = "Century Gothic";
            this.textBox159.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox159.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox159.StyleName = "Normal.TableBody";
            this.textBox159.Value = "= Fields.Location";
            // 
            // textBox171
            // 
            this.textBox171.Name = "textBox171";
            this.textBox171.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.1685187816619873D), Telerik.Reporting.Drawing.Unit.Cm(0.6826257109642029D));
            this.textBox171.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox171.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox171.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox171.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox171.Style.Font.Name = "Century Gothic";
            this.textBox171.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox171.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox171.StyleName = "Normal.TableBody";
            this.textBox171.Value = "= Fields.Total2";
            // 
            // textBox172
            // 
            this.textBox172.Name = "textBox172";
            this.textBox172.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.935685157775879D), Telerik.Reporting.Drawing.Unit.Cm(0.6826257109642029D));
            this.textBox172.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox172.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox172.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox172.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox172.Style.Font.Name = "Century Gothic";
            this.textBox172.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox172.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox172.StyleName = "Normal.TableBody";
            this.textBox172.Value = "= Fields.Total1";
            // 
            // textBox185
            // 
            this.textBox185.Name = "textBox185";
            this.textBox185.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5926666259765625D), Telerik.Reporting.Drawing.Unit.Cm(0.6826257109642029D));
            this.textBox185.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox185.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox185.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox185.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox185.Style.Font.Name = "Century Gothic";
            this.textBox185.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox185.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox185.StyleName = "Normal.TableBody";
            this.textBox185.Value = "= Fields.Value";
            // 
            // textBox182
            // 
            this.textBox182.Name = "textBox182";
            this.textBox182.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.9101665019989014D), Telerik.Reporting.Drawing.Unit.Cm(0.6826257109642029D));
            this.textBox182.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox182.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox182.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox182.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox182.Style.Font.Name = "Century Gothic";
            this.textBox182.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox182.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox182.StyleName = "Normal.TableBody";
            this.textBox182.Value = "= Fields.Percentage";
            // 
            // textBox184
            // 
            this.textBox184.Name = "textBox184";
            this.textBox184.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5623908042907715D), Telerik.Reporting.Drawing.Unit.Cm(0.6826257109642029D));
            this.textBox184.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox184.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox184.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox184.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox184.Style.Font.Name = "Century Gothic";
            this.textBox184.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox184.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox184.StyleName = "Normal.TableBody";
            this.textBox184.Value = "= (Fields.Total1 + Fields.Total2)";
            // 
            // panel2
            // 
            this.panel2.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                        this.txtTotalSocialMediaCount,
                        this.shape24,
                        this.txtSocialMediaMetricTitle,
                        this.txtSocialMediaMetricDescription,
                        this.tblSocialMediaMetric});
            this.panel2.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.06253764033317566), Telerik.Reporting.Drawing.Unit.Inch(8.93701171875));
            this.panel2.Name = "panel2";
            this.panel2.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656), Telerik.Reporting.Drawing.Unit.Cm(7.7202372550964355));
            // 
            // txtTotalSocialMediaCount
            // 
            this.txtTotalSocialMediaCount.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.21176677942276D), Telerik.Reporting.Drawing.Unit.Cm(4.600008487701416D));
            this.txtTotalSocialMediaCount.Name = "txtTotalSocialMediaCount";
            this.txtTotalSocialMediaCount.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.381875038146973D), Telerik.Reporting.Drawing.Unit.Cm(0.5080015659332275D));
            this.txtTotalSocialMediaCount.Style.Font.Name = "Century Gothic";
            this.txtTotalSocialMediaCount.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            this.txtTotalSocialMediaCount.Value = resources.GetString("txtTotalSocialMediaCount.Value");
            // 
            // shape24
            // 
            this.shape24.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7619996666908264));
            this.shape24.Name = "shape24";
            this.shape24.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape24.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036));
            this.shape24.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape24.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // txtSocialMediaMetricTitle
            // 
            this.txtSocialMediaMetricTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375), Telerik.Reporting.Drawing.Unit.Inch(0.09999974817037582));
            this.txtSocialMediaMetricTitle.Name = "txtSocialMediaMetricTitle";
            this.txtSocialMediaMetricTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541), Telerik.Reporting.Drawing.Unit.Inch(0.2000002115964889));
            this.txtSocialMediaMetricTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtSocialMediaMetricTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtSocialMediaMetricTitle.Style.Font.Strikeout = false;
            this.txtSocialMediaMetricTitle.Style.Font.Underline = false;
            this.txtSocialMediaMetricTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtSocialMediaMetricTitle.Value = "Social media metric";
            // 
            // txtSocialMediaMetricDescription
            // 
            this.txtSocialMediaMetricDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(1.0001246929168701D));
            this.txtSocialMediaMetricDescription.Name = "txtSocialMediaMetricDescription";
            this.txtSocialMediaMetricDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtSocialMediaMetricDescription.Style.Font.Name = "Century Gothic";
            this.txtSocialMediaMetricDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtSocialMediaMetricDescription.Value = resources.GetString("txtSocialMediaMetricDescription.Value");
            // 
            // tblSocialMediaMetric
            // 
            this.tblSocialMediaMetric.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.081028938293457D)));
            this.tblSocialMediaMetric.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.592665195465088D)));
            this.tblSocialMediaMetric.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.9356849193573D)));
        }
    }
}
