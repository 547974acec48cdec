namespace Dorneno.Kcs.Reports.Native
{
    partial class LocationQuarterlyReport
    {
        private void InitializePopularFaqsUnsuccessfulProductAttemptsAndEmployeeSummary()
        {
            Telerik.Reporting.GraphGroup graphGroup3 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.Drawing.ColorPalette colorPalette2 = new Telerik.Reporting.Drawing.ColorPalette();
            Telerik.Reporting.GraphTitle graphTitle3 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.NumericalScale numericalScale5 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale5 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.GraphGroup graphGroup4 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphGroup graphGroup5 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.Drawing.ColorPalette colorPalette3 = new Telerik.Reporting.Drawing.ColorPalette();
            Telerik.Reporting.GraphTitle graphTitle4 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.NumericalScale numericalScale6 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale6 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.GraphGroup graphGroup6 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphGroup graphGroup7 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.Drawing.ColorPalette colorPalette4 = new Telerik.Reporting.Drawing.ColorPalette();
            Telerik.Reporting.GraphTitle graphTitle5 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.NumericalScale numericalScale7 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale7 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.GraphGroup graphGroup8 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.TableGroup tableGroup10 = new Telerik.Reporting.TableGroup();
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
            Telerik.Reporting.Drawing.FormattingRule formattingRule2 = new Telerik.Reporting.Drawing.FormattingRule();
            graphGroup3.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            graphGroup3.Name = "titleGroup";
            graphGroup3.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Period", Telerik.Reporting.SortDirection.Asc));
            this.grphPopularProducts.CategoryGroups.Add(graphGroup3);
            colorPalette2.Colors.Add(System.Drawing.Color.SteelBlue);
            colorPalette2.Colors.Add(System.Drawing.Color.SkyBlue);
            this.grphPopularProducts.ColorPalette = colorPalette2;
            this.grphPopularProducts.CoordinateSystems.Add(this.cartesianCoordinateSystem17);
            this.grphPopularProducts.DataSource = null;
            this.grphPopularProducts.Legend.Position = Telerik.Reporting.GraphItemPosition.BottomCenter;
            this.grphPopularProducts.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphPopularProducts.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0);
            this.grphPopularProducts.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.00010001809278037399), Telerik.Reporting.Drawing.Unit.Cm(2.1319499015808105));
            this.grphPopularProducts.Name = "grphPopularProducts";
            this.grphPopularProducts.NoDataMessage = "";
            this.grphPopularProducts.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.grphPopularProducts.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphPopularProducts.NoDataStyle.Font.Name = "Century Gothic";
            this.grphPopularProducts.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11);
            this.grphPopularProducts.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphPopularProducts.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphPopularProducts.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphPopularProducts.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0);
            this.grphPopularProducts.Series.Add(this.barSeries9);
            this.grphPopularProducts.SeriesGroups.Add(graphGroup4);
            this.grphPopularProducts.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.557798385620117), Telerik.Reporting.Drawing.Unit.Cm(13.616061210632324));
            this.grphPopularProducts.Style.Font.Name = "Century Gothic";
            this.grphPopularProducts.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9);
            this.grphPopularProducts.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10);
            this.grphPopularProducts.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10);
            this.grphPopularProducts.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10);
            this.grphPopularProducts.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10);
            graphTitle3.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphTitle3.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle3.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0);
            graphTitle3.Style.Visible = false;
            graphTitle3.Text = "graph1";
            this.grphPopularProducts.Titles.Add(graphTitle3);
            // 
            // cartesianCoordinateSystem17
            // 
            this.cartesianCoordinateSystem17.Name = "cartesianCoordinateSystem17";
            this.cartesianCoordinateSystem17.XAxis = this.graphAxis87;
            this.cartesianCoordinateSystem17.YAxis = this.graphAxis88;
            // 
            // graphAxis87
            // 
            this.graphAxis87.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis87.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1);
            this.graphAxis87.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis87.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1);
            this.graphAxis87.MinorGridLineStyle.Visible = false;
            this.graphAxis87.Name = "GraphAxis1";
            this.graphAxis87.Scale = numericalScale5;
            // 
            // graphAxis88
            // 
            this.graphAxis88.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis88.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1);
            this.graphAxis88.MaxSize = Telerik.Reporting.Drawing.Unit.Inch(2.5);
            this.graphAxis88.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis88.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1);
            this.graphAxis88.MinorGridLineStyle.Visible = false;
            this.graphAxis88.Name = "GraphAxis2";
            this.graphAxis88.Scale = categoryScale5;
            // 
            // barSeries9
            // 
            this.barSeries9.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked;
            this.barSeries9.CategoryGroup = graphGroup3;
            this.barSeries9.CoordinateSystem = this.cartesianCoordinateSystem17;
            this.barSeries9.LegendItem.Value = "= Fields.Location";
            graphGroup4.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Location"));
            graphGroup4.Name = "titleGroup1";
            graphGroup4.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Location", Telerik.Reporting.SortDirection.Asc));
            this.barSeries9.SeriesGroup = graphGroup4;
            this.barSeries9.X = "= (Fields.Value)";
            // 
            // panelPopularFaq
            // 
            this.panelPopularFaq.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtPopularFaqDescription,
            this.txtPopularFaqTitle,
            this.shape12,
            this.grphPopularFaqs});
            this.panelPopularFaq.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(89.67446899414062D));
            this.panelPopularFaq.Name = "panelPopularFaq";
            this.panelPopularFaq.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(16.256015777587891D));
            // 
            // txtPopularFaqDescription
            // 
            this.txtPopularFaqDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(0.97895830869674683D));
            this.txtPopularFaqDescription.Name = "txtPopularFaqDescription";
            this.txtPopularFaqDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757813D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtPopularFaqDescription.Style.Font.Name = "Century Gothic";
            this.txtPopularFaqDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtPopularFaqDescription.Value = "Popular FAQs description";
            // 
            // txtPopularFaqTitle
            // 
            this.txtPopularFaqTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(8.333333581686020E-002D));
            this.txtPopularFaqTitle.Name = "txtPopularFaqTitle";
            this.txtPopularFaqTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4750390052795410D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtPopularFaqTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtPopularFaqTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtPopularFaqTitle.Style.Font.Strikeout = false;
            this.txtPopularFaqTitle.Style.Font.Underline = false;
            this.txtPopularFaqTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtPopularFaqTitle.Value = "Popular FAQs";
            // 
            // shape12
            // 
            this.shape12.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7619996666908264D));
            this.shape12.Name = "shape12";
            this.shape12.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape12.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.072004638612270355D));
            this.shape12.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape12.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // grphPopularFaqs
            // 
            graphGroup5.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            graphGroup5.Name = "titleGroup";
            graphGroup5.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Period", Telerik.Reporting.SortDirection.Asc));
            this.grphPopularFaqs.CategoryGroups.Add(graphGroup5);
            colorPalette3.Colors.Add(System.Drawing.Color.SteelBlue);
            colorPalette3.Colors.Add(System.Drawing.Color.SkyBlue);
            this.grphPopularFaqs.ColorPalette = colorPalette3;
            this.grphPopularFaqs.CoordinateSystems.Add(this.cartesianCoordinateSystem18);
            this.grphPopularFaqs.DataSource = null;
            this.grphPopularFaqs.Legend.Position = Telerik.Reporting.GraphItemPosition.BottomCenter;
            this.grphPopularFaqs.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphPopularFaqs.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0);
            this.grphPopularFaqs.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.00010001560440286994), Telerik.Reporting.Drawing.Unit.Cm(1.9951494932174683));
            this.grphPopularFaqs.Name = "grphPopularFaqs";
            this.grphPopularFaqs.NoDataMessage = "";
            this.grphPopularFaqs.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.grphPopularFaqs.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphPopularFaqs.NoDataStyle.Font.Name = "Century Gothic";
            this.grphPopularFaqs.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11);
            this.grphPopularFaqs.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphPopularFaqs.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphPopularFaqs.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphPopularFaqs.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0);
            this.grphPopularFaqs.Series.Add(this.barSeries11);
            this.grphPopularFaqs.SeriesGroups.Add(graphGroup6);
            this.grphPopularFaqs.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.557899475097656D), Telerik.Reporting.Drawing.Unit.Cm(13.619999885559082D));
            this.grphPopularFaqs.Style.Font.Name = "Century Gothic";
            this.grphPopularFaqs.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.grphPopularFaqs.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPopularFaqs.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPopularFaqs.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPopularFaqs.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            graphTitle4.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphTitle4.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle4.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0);
            graphTitle4.Style.Visible = false;
            graphTitle4.Text = "graph1";
            this.grphPopularFaqs.Titles.Add(graphTitle4);
            // 
            // cartesianCoordinateSystem18
            // 
            this.cartesianCoordinateSystem18.Name = "cartesianCoordinateSystem18";
            this.cartesianCoordinateSystem18.XAxis = this.graphAxis91;
            this.cartesianCoordinateSystem18.YAxis = this.graphAxis92;
            // 
            // graphAxis91
            // 
            this.graphAxis91.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis91.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1);
            this.graphAxis91.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis91.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1);
            this.graphAxis91.MinorGridLineStyle.Visible = false;
            this.graphAxis91.Name = "GraphAxis1";
            this.graphAxis91.Scale = numericalScale6;
            // 
            // graphAxis92
            // 
            this.graphAxis92.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis92.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1);
            this.graphAxis92.MaxSize = Telerik.Reporting.Drawing.Unit.Inch(2.5);
            this.graphAxis92.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis92.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1);
            this.graphAxis92.MinorGridLineStyle.Visible = false;
            this.graphAxis92.Name = "GraphAxis2";
            this.graphAxis92.Scale = categoryScale6;
            // 
            // barSeries11
            // 
            this.barSeries11.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked;
            this.barSeries11.CategoryGroup = graphGroup5;
            this.barSeries11.CoordinateSystem = this.cartesianCoordinateSystem18;
            this.barSeries11.LegendItem.Value = "= Fields.Location";
            graphGroup6.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Location"));
            graphGroup6.Name = "titleGroup1";
            graphGroup6.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Location", Telerik.Reporting.SortDirection.Asc));
            this.barSeries11.SeriesGroup = graphGroup6;
            this.barSeries11.X = "= (Fields.Value)";
            // 
            // panelUnsuccessfulProductAttempts
            // 
            this.panelUnsuccessfulProductAttempts.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.shape15,
            this.txtUnsuccessfulProductTitle,
            this.txtUnsuccessfulProductDescription,
            this.grphUnsuccessfulProduct});
            this.panelUnsuccessfulProductAttempts.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.0001000221527647227D), Telerik.Reporting.Drawing.Unit.Cm(211.26286315917969D));
            this.panelUnsuccessfulProductAttempts.Name = "panelUnsuccessfulProductAttempts";
            this.panelUnsuccessfulProductAttempts.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.557798385620117D), Telerik.Reporting.Drawing.Unit.Cm(16.509998321533203D));
            // 
            // shape15
            // 
            this.shape15.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7829625010490417D));
            this.shape15.Name = "shape15";
            this.shape15.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape15.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.072004638612270355D));
            this.shape15.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape15.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // txtUnsuccessfulProductTitle
            // 
            this.txtUnsuccessfulProductTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(9.99196395277977E-002D));
            this.txtUnsuccessfulProductTitle.Name = "txtUnsuccessfulProductTitle";
            this.txtUnsuccessfulProductTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4750390052795410D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtUnsuccessfulProductTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtUnsuccessfulProductTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtUnsuccessfulProductTitle.Style.Font.Strikeout = false;
            this.txtUnsuccessfulProductTitle.Style.Font.Underline = false;
            this.txtUnsuccessfulProductTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtUnsuccessfulProductTitle.Value = "Unsuccessful first attempt products";
            // 
            // txtUnsuccessfulProductDescription
            // 
            this.txtUnsuccessfulProductDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(1.0210875272750854D));
            this.txtUnsuccessfulProductDescription.Name = "txtUnsuccessfulProductDescription";
            this.txtUnsuccessfulProductDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757813D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtUnsuccessfulProductDescription.Style.Font.Name = "Century Gothic";
            this.txtUnsuccessfulProductDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtUnsuccessfulProductDescription.Value = "Unsuccessful first attempt product description";
            // 
            // grphUnsuccessfulProduct
            // 
            graphGroup7.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            graphGroup7.Name = "titleGroup";
            graphGroup7.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Period", Telerik.Reporting.SortDirection.Asc));
            this.grphUnsuccessfulProduct.CategoryGroups.Add(graphGroup7);
            colorPalette4.Colors.Add(System.Drawing.Color.SteelBlue);
            colorPalette4.Colors.Add(System.Drawing.Color.SkyBlue);
            this.grphUnsuccessfulProduct.ColorPalette = colorPalette4;
            this.grphUnsuccessfulProduct.CoordinateSystems.Add(this.cartesianCoordinateSystem7);
            this.grphUnsuccessfulProduct.DataSource = null;
            this.grphUnsuccessfulProduct.Legend.Position = Telerik.Reporting.GraphItemPosition.BottomCenter;
            this.grphUnsuccessfulProduct.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphUnsuccessfulProduct.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0);
            this.grphUnsuccessfulProduct.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(2.2857906818389893D));
            this.grphUnsuccessfulProduct.Name = "grphUnsuccessfulProduct";
            this.grphUnsuccessfulProduct.NoDataMessage = "";
            this.grphUnsuccessfulProduct.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.grphUnsuccessfulProduct.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphUnsuccessfulProduct.NoDataStyle.Font.Name = "Century Gothic";
            this.grphUnsuccessfulProduct.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11);
            this.grphUnsuccessfulProduct.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphUnsuccessfulProduct.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphUnsuccessfulProduct.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphUnsuccessfulProduct.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0);
            this.grphUnsuccessfulProduct.Series.Add(this.barSeries10);
            this.grphUnsuccessfulProduct.SeriesGroups.Add(graphGroup8);
            this.grphUnsuccessfulProduct.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.557798385620117D), Telerik.Reporting.Drawing.Unit.Cm(13.619999885559082D));
            this.grphUnsuccessfulProduct.Style.Font.Name = "Century Gothic";
            this.grphUnsuccessfulProduct.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.grphUnsuccessfulProduct.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphUnsuccessfulProduct.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphUnsuccessfulProduct.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphUnsuccessfulProduct.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            graphTitle5.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphTitle5.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle5.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0);
            graphTitle5.Style.Visible = false;
            graphTitle5.Text = "graph1";
            this.grphUnsuccessfulProduct.Titles.Add(graphTitle5);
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
            this.graphAxis89.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1);
            this.graphAxis89.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis89.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1);
            this.graphAxis89.MinorGridLineStyle.Visible = false;
            this.graphAxis89.Name = "GraphAxis1";
            this.graphAxis89.Scale = numericalScale7;
            // 
            // graphAxis90
            // 
            this.graphAxis90.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis90.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1);
            this.graphAxis90.MaxSize = Telerik.Reporting.Drawing.Unit.Inch(2.5);
            this.graphAxis90.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis90.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1);
            this.graphAxis90.MinorGridLineStyle.Visible = false;
            this.graphAxis90.Name = "GraphAxis2";
            this.graphAxis90.Scale = categoryScale7;
            // 
            // barSeries10
            // 
            this.barSeries10.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked;
            this.barSeries10.CategoryGroup = graphGroup7;
            this.barSeries10.CoordinateSystem = this.cartesianCoordinateSystem7;
            this.barSeries10.LegendItem.Value = "= Fields.Location";
            graphGroup8.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Location"));
            graphGroup8.Name = "titleGroup1";
            graphGroup8.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Location", Telerik.Reporting.SortDirection.Asc));
            this.barSeries10.SeriesGroup = graphGroup8;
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
            this.txtThemepageWiseEmployeeSummaryDescription,
            this.shape20,
            this.tblThemepageWiseEmployeeSummary,
            this.txtQuestionAnswerWiseEmployeeSummaryTitle,
            this.shape23,
            this.txtQuestionAnswerWiseEmployeeSummaryDescription,
            this.tblQuestionAnswerWiseEmployeeSummary});
            this.panelEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.052816543728113174D), Telerik.Reporting.Drawing.Unit.Cm(260.80599975585938D));
            this.panelEmployeeSummary.Name = "panelEmployeeSummary";
            this.panelEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.901350021362305D), Telerik.Reporting.Drawing.Unit.Cm(19.558004379272461D));
            // 
            // shape16
            // 
            this.shape16.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.76178812980651855D));
            this.shape16.Name = "shape16";
            this.shape16.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape16.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.072004638612270355D));
            this.shape16.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape16.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // txtEmployeeSummaryTitle
            // 
            this.txtEmployeeSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(9.1583251953125E-002D));
            this.txtEmployeeSummaryTitle.Name = "txtEmployeeSummaryTitle";
            this.txtEmployeeSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4750390052795410D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtEmployeeSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtEmployeeSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtEmployeeSummaryTitle.Style.Font.Strikeout = false;
            this.txtEmployeeSummaryTitle.Style.Font.Underline = false;
            this.txtEmployeeSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtEmployeeSummaryTitle.Value = "Front office employee\'s summary";
            // 
            // txtEmployeeSummaryDescription
            // 
            this.txtEmployeeSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(0.99991309642791748D));
            this.txtEmployeeSummaryDescription.Name = "txtEmployeeSummaryDescription";
            this.txtEmployeeSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757813D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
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
            this.tblEmployeeSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.68262571096420288D)));
            this.tblEmployeeSummary.Body.SetCellContent(0, 0, this.textBox86);
            this.tblEmployeeSummary.Body.SetCellContent(0, 4, this.textBox92);
            this.tblEmployeeSummary.Body.SetCellContent(0, 3, this.textBox93);
            this.tblEmployeeSummary.Body.SetCellContent(0, 2, this.textBox96);
            this.tblEmployeeSummary.Body.SetCellContent(0, 1, this.textBox97);
            this.tblEmployeeSummary.Body.SetCellContent(0, 7, this.textBox104);
            this.tblEmployeeSummary.Body.SetCellContent(0, 6, this.textBox106);
            this.tblEmployeeSummary.Body.SetCellContent(0, 5, this.textBox108);
            tableGroup10.ReportItem = this.textBox98;
            tableGroup11.Name = "group3";
            tableGroup11.ReportItem = this.textBox99;
            tableGroup12.Name = "group2";
            tableGroup12.ReportItem = this.textBox100;
            tableGroup13.Name = "group";
            tableGroup13.ReportItem = this.textBox101;
            tableGroup14.ReportItem = this.textBox102;
            tableGroup15.Name = "group11";
            tableGroup15.ReportItem = this.textBox107;
            tableGroup16.Name = "group10";
            tableGroup16.ReportItem = this.textBox105;
            tableGroup17.Name = "group9";
            tableGroup17.ReportItem = this.textBox103;
            this.tblEmployeeSummary.ColumnGroups.Add(tableGroup10);
            this.tblEmployeeSummary.ColumnGroups.Add(tableGroup11);
            this.tblEmployeeSummary.ColumnGroups.Add(tableGroup12);
            this.tblEmployeeSummary.ColumnGroups.Add(tableGroup13);
            this.tblEmployeeSummary.ColumnGroups.Add(tableGroup14);
            this.tblEmployeeSummary.ColumnGroups.Add(tableGroup15);
            this.tblEmployeeSummary.ColumnGroups.Add(tableGroup16);
            this.tblEmployeeSummary.ColumnGroups.Add(tableGroup17);
            this.tblEmployeeSummary.ColumnHeadersPrintOnEveryPage = true;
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
            this.tblEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblEmployeeSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            tableGroup18.Name = "group1";
            tableGroup19.ChildGroups.Add(tableGroup18);
            tableGroup19.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup19.Name = "Detail";
            this.tblEmployeeSummary.RowGroups.Add(tableGroup19);
            this.tblEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(18.996984481811523D), Telerik.Reporting.Drawing.Unit.Cm(1.4446262121200562D));
            this.tblEmployeeSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblEmployeeSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblEmployeeSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblEmployeeSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblEmployeeSummary.Style.Font.Name = "Century Gothic";
            this.tblEmployeeSummary.StyleName = "Normal.TableNormal";
            formattingRule2.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsTotal", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule2.Style.Font.Bold = true;
            // 
            // textBox86
            // 
            this.textBox86.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule2});
            this.textBox86.Name = "textBox86";
            this.textBox86.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.548401355743408D), Telerik.Reporting.Drawing.Unit.Cm(0.68262565135955811D));
            this.textBox86.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox86.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox86.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox86.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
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
            formattingRule2});
            this.textBox92.Name = "textBox92";
            this.textBox92.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.4400951862335205D), Telerik.Reporting.Drawing.Unit.Cm(0.68262565135955811D));
            this.textBox92.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox92.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox92.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox92.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox92.Style.Font.Name = "Century Gothic";
            this.textBox92.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox92.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox92.StyleName = "Normal.TableBody";
            this.textBox92.Value = "= Fields.AveragePhoneSession";
            // 
            // textBox93
            // 
            this.textBox93.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule2});
            this.textBox93.Name = "textBox93";
            this.textBox93.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.547029495239258D), Telerik.Reporting.Drawing.Unit.Cm(0.68262565135955811D));
            this.textBox93.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox93.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox93.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox93.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox93.Style.Font.Name = "Century Gothic";
            this.textBox93.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox93.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox93.StyleName = "Normal.TableBody";
            this.textBox93.Value = "= Fields.TotalTransferredPhoneSession";
            // 
            // textBox96
            // 
            this.textBox96.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule2});
            this.textBox96.Name = "textBox96";
            this.textBox96.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.547029495239258D), Telerik.Reporting.Drawing.Unit.Cm(0.68262565135955811D));
            this.textBox96.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox96.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox96.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox96.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox96.Style.Font.Name = "Century Gothic";
            this.textBox96.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox96.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox96.StyleName = "Normal.TableBody";
            this.textBox96.Value = "= Fields.TotalHandledPhoneSession";
            // 
            // textBox97
            // 
            this.textBox97.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule2});
            this.textBox97.Name = "textBox97";
            this.textBox97.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.547029495239258D), Telerik.Reporting.Drawing.Unit.Cm(0.68262565135955811D));
            this.textBox97.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox97.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox97.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox97.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox97.Style.Font.Name = "Century Gothic";
            this.textBox97.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox97.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox97.StyleName = "Normal.TableBody";
            this.textBox97.Value = "= Fields.TotalPhoneSession";
            // 
            // textBox104
            // 
            this.textBox104.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule2});
            this.textBox104.Name = "textBox104";
            this.textBox104.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1224665641784668D), Telerik.Reporting.Drawing.Unit.Cm(0.68262565135955811D));
            this.textBox104.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox104.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox104.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox104.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox104.Style.Font.Name = "Century Gothic";
            this.textBox104.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox104.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox104.StyleName = "Normal.TableBody";
            this.textBox104.Value = "= Fields.TotalCallbackNoteCreated";
            // 
            // textBox106
            // 
            this.textBox106.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule2});
            this.textBox106.Name = "textBox106";
            this.textBox106.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1224665641784668D), Telerik.Reporting.Drawing.Unit.Cm(0.68262565135955811D));
            this.textBox106.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox106.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox106.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox106.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox106.Style.Font.Name = "Century Gothic";
            this.textBox106.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox106.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox106.StyleName = "Normal.TableBody";
            this.textBox106.Value = "= Fields.AverageEmailSession";
            // 
            // textBox108
            // 
            this.textBox108.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule2});
            this.textBox108.Name = "textBox108";
            this.textBox108.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1224663257598877D), Telerik.Reporting.Drawing.Unit.Cm(0.68262565135955811D));
            this.textBox108.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox108.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox108.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox108.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox108.Style.Font.Name = "Century Gothic";
            this.textBox108.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox108.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox108.StyleName = "Normal.TableBody";
            this.textBox108.Value = "= Fields.TotalEmailSession";
            // 
            // tblQuestionWiseEmployeeSummary
            // 
            this.tblQuestionWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.8680899143218994D)));
            this.tblQuestionWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.179976940155029D)));
            this.tblQuestionWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.8941664695739746D)));
            this.tblQuestionWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.338041067123413D)));
            this.tblQuestionWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.0047237873077393D)));
            this.tblQuestionWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.782769799232483D)));
            this.tblQuestionWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.0667386054992676D)));
            this.tblQuestionWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.1986196041107178D)));
            this.tblQuestionWiseEmployeeSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6804396510124207D)));
        }
    }
}
