/*
 * Lays out and binds several sections of a weekly per-location report with Telerik Reporting. The
 * first is a vertical bar chart of created cases and documents with a one-cell total table. Three
 * panels each hold a title, a rule line, a description and a horizontal bar chart: popular
 * products, popular FAQs and unsuccessful first attempt products. The last panel is an employee
 * summary with an eight-column table. Helper objects such as graph groups, titles, scales, colour
 * palettes and table groups are created as locals first and then attached to the report's instance
 * items, so those instance fields must already exist when the method runs. The charts bind to rows
 * carrying Location, Period and Value fields, and the panels are stacked by absolute vertical
 * offsets.
 */
namespace Dorneno.Kcs.Reports.Native
{
    public partial class LocationWeeklyReport : Telerik.Reporting.Report
    {
		/// <summary>
		/// Works only by assigning properties and adding children to the report's items; it returns
		/// nothing and reads nothing back. Every item it touches is dereferenced through a field,
		/// so a field that is still null when this runs throws NullReferenceException at its first
		/// assignment. The charts and tables keep the state left here and use it for rendering.
		/// </summary>
		private void InitializeCasesPopularProductsAndFaqs()
        {
            // Each local belongs to one chart or table. graphGroup14 and 15 serve the cases chart,
            // 16 and 18 popular products, 20 and 22 popular FAQs, and 21 and 23 unsuccessful
            // products. tableGroup2 and 3 serve the total table, and tableGroup4 to 11 are the
            // employee summary column groups. The scale, palette and title locals are split among
            // the four charts in the same way.
            Telerik.Reporting.GraphGroup graphGroup14 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphTitle graphTitle4 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.CategoryScale categoryScale5 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale4 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.GraphGroup graphGroup15 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.TableGroup tableGroup2 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup3 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.GraphGroup graphGroup16 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.Drawing.ColorPalette colorPalette3 = new Telerik.Reporting.Drawing.ColorPalette();
            Telerik.Reporting.GraphTitle graphTitle5 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.NumericalScale numericalScale5 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale6 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.GraphGroup graphGroup18 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.Drawing.ColorPalette colorPalette4 = new Telerik.Reporting.Drawing.ColorPalette();
            Telerik.Reporting.GraphTitle graphTitle7 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.NumericalScale numericalScale6 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale7 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.GraphGroup graphGroup20 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphGroup graphGroup21 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphGroup graphGroup22 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.Drawing.ColorPalette colorPalette5 = new Telerik.Reporting.Drawing.ColorPalette();
            Telerik.Reporting.GraphTitle graphTitle8 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.NumericalScale numericalScale7 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale8 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.GraphGroup graphGroup23 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.TableGroup tableGroup4 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup5 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup6 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup7 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup8 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup9 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup10 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup11 = new Telerik.Reporting.TableGroup();

            // shape10
            this.shape10.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            // An EW line shape is a horizontal rule. It is 19.558 cm wide and 0.072 in tall (about
            // 0.18 cm), the same size as shape11, shape12, shape15 and shape16 under the panel
            // titles; no location is set for it in this method.
            this.shape10.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape10.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            // The same FromArgb(176, 21, 19) accent colour appears on every rule line and section
            // title here, so changing the accent means editing each occurrence.
            this.shape10.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));

            // ctgGrpCasesDocuments
            graphGroup14.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Location"));
            // graphGroup14, added just above, groups rows by Location, so the cases chart gets one
            // category slot per distinct location. No sorting is attached, unlike the Period
            // series group.
            graphGroup14.Name = "ctgGrpCasesDocuments";

            // grphCreatedCasesDocumentsCount
            this.grphCreatedCasesDocumentsCount.CategoryGroups.Add(graphGroup14);
            // The chart's category and series groups must be the same objects that barSeries8
            // points to below (graphGroup14 and graphGroup15). The series refers to those
            // instances directly, not by name.
            this.grphCreatedCasesDocumentsCount.CoordinateSystems.Add(this.cartesianCoordinateSystem16);
            // No data source is assigned in this method. The Fields.Location, Fields.Period and
            // Fields.Value expressions on this chart need a source that supplies those three
            // fields.
            this.grphCreatedCasesDocumentsCount.DataSource = null;
            // The legend sits above the plot and shows one entry per Period series, because
            // LegendItem.Value on barSeries8 is the Period field.
            this.grphCreatedCasesDocumentsCount.Legend.Position = Telerik.Reporting.GraphItemPosition.Top;
            this.grphCreatedCasesDocumentsCount.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphCreatedCasesDocumentsCount.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // The chart's top-left corner is at 0.354 cm, 3.853 cm, and it is 18.958 cm wide by
            // 8.382 cm tall, so its bottom edge is at 12.234 cm in its container.
            this.grphCreatedCasesDocumentsCount.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.35444217920303345D), Telerik.Reporting.Drawing.Unit.Cm(3.8525166511535645D));
            this.grphCreatedCasesDocumentsCount.Name = "grphCreatedCasesDocumentsCount";
            this.grphCreatedCasesDocumentsCount.NoDataMessage = "";
            this.grphCreatedCasesDocumentsCount.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            // The no-data area gets a solid border and centred 11 pt Century Gothic text in
            // Firebrick. The three panel charts below repeat this same block, so a style change
            // has to be made in all four places.
            this.grphCreatedCasesDocumentsCount.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphCreatedCasesDocumentsCount.NoDataStyle.Font.Name = "Century Gothic";
            this.grphCreatedCasesDocumentsCount.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphCreatedCasesDocumentsCount.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphCreatedCasesDocumentsCount.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphCreatedCasesDocumentsCount.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphCreatedCasesDocumentsCount.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // barSeries8 also has its CoordinateSystem set to cartesianCoordinateSystem16 further
            // down. That system was added to this chart's CoordinateSystems above, which keeps the
            // series and the chart on the same axes.
            this.grphCreatedCasesDocumentsCount.Series.Add(this.barSeries8);
            this.grphCreatedCasesDocumentsCount.SeriesGroups.Add(graphGroup15);
            this.grphCreatedCasesDocumentsCount.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(18.958396911621094D), Telerik.Reporting.Drawing.Unit.Cm(8.381994247436523D));
            this.grphCreatedCasesDocumentsCount.Style.Font.Name = "Century Gothic";
            this.grphCreatedCasesDocumentsCount.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // A 10 px padding on every side shrinks the drawable area inside the 18.958 by 8.382
            // cm box.
            this.grphCreatedCasesDocumentsCount.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphCreatedCasesDocumentsCount.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphCreatedCasesDocumentsCount.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphCreatedCasesDocumentsCount.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);

            // 
            // graphTitle4
            // 
            graphTitle4.Position = Telerik.Reporting.GraphItemPosition.Bottom;
            graphTitle4.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle4.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // The title is anchored to the bottom but hidden, so its text "graph2" does not appear
            // while Visible stays false. Making it visible would also add a title strip to the
            // bottom of the chart.
            graphTitle4.Style.Visible = false;
            graphTitle4.Text = "graph2";


            // grphCreatedCasesDocumentsCount.Titles
            this.grphCreatedCasesDocumentsCount.Titles.Add(graphTitle4);
            // 
            // cartesianCoordinateSystem16
            // 
            this.cartesianCoordinateSystem16.Name = "cartesianCoordinateSystem16";
            // The X axis is graphAxis85, which has a category scale, and the Y axis is
            // graphAxis86, which has a numerical scale, so the bars stand vertically. The three
            // panel charts below swap these roles and draw horizontal bars.
            this.cartesianCoordinateSystem16.XAxis = this.graphAxis85;
            this.cartesianCoordinateSystem16.YAxis = this.graphAxis86;
            // 
            // graphAxis85
            // 
            this.graphAxis85.LabelAngle = 315;
            // The LabelAngle of 315 degrees set on this axis slants the location labels. Major
            // grid lines are 1 px LightGray, and the minor grid is hidden two lines below; every
            // axis in this method uses the same styling.
            this.graphAxis85.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis85.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis85.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis85.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis85.MinorGridLineStyle.Visible = false;
            this.graphAxis85.Name = "GraphAxis1";
            // categoryScale5 makes the X axis treat locations as discrete slots, one per category
            // produced by graphGroup14.
            this.graphAxis85.Scale = categoryScale5;
            // 
            // graphAxis86
            // 
            this.graphAxis86.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis86.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis86.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis86.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis86.MinorGridLineStyle.Visible = false;
            this.graphAxis86.Name = "GraphAxis2";
            // numericalScale4 is attached with no minimum, maximum or step set in this method, so
            // the Y range comes from the scale's own defaults and the data.
            this.graphAxis86.Scale = numericalScale4;
            // 
            // barSeries8
            // 
            this.barSeries8.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Clustered;
            // Clustered places the bars of different Period series side by side within each
            // Location slot rather than stacking them. For example, rows (North, W1, 4), (North,
            // W2, 7) and (South, W1, 2) give a North cluster with bars 4 and 7 and a South cluster
            // with a single W1 bar of 2.
            this.barSeries8.CategoryGroup = graphGroup14;
            this.barSeries8.CoordinateSystem = this.cartesianCoordinateSystem16;
            // The legend entry text for each series is its Period value, which pairs each legend
            // colour with a period.
            this.barSeries8.LegendItem.Value = "= Fields.Period";
            this.barSeries8.SeriesGroup = graphGroup15;
            // Bar height comes from the Value field; the parentheses do not change the
            // expression's result.
            this.barSeries8.Y = "= (Fields.Value)";
            // 
            // graphGroup15
            // 
            graphGroup15.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            // graphGroup15 splits rows by Period into separate series. Each distinct period gets
            // its own colour and legend entry, and its own bar inside every location cluster.
            graphGroup15.Name = "srsGrpCasesDocuments";
            // The Period series are sorted ascending, which fixes both the legend order and the
            // left-to-right bar order within a cluster. If Period is text, ascending means ordinal
            // string order, so a value like "W10" sorts before "W2".
            graphGroup15.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Period", Telerik.Reporting.SortDirection.Asc));

            // 
            // tblTotalCreatedCasesDocuments
            // 
            this.tblTotalCreatedCasesDocuments.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(6.339415073394775D)));
            // The table has one body column 6.339 cm wide and one body row 0.635 cm tall, and cell
            // (0, 0) holds textBox77. The table Size set further down repeats these same two
            // figures.
            this.tblTotalCreatedCasesDocuments.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6349999904632568D)));
            this.tblTotalCreatedCasesDocuments.Body.SetCellContent(0, 0, this.textBox77);
            // tableGroup2 is the single column group, one for the one body column; its Name is the
            // only property set here.
            tableGroup2.Name = "tableGroup2";
            this.tblTotalCreatedCasesDocuments.ColumnGroups.Add(tableGroup2);
            // Column headers repeat on every page. KeepTogether is false, so the table may be
            // split across a page break instead of being moved whole to the next page.
            this.tblTotalCreatedCasesDocuments.ColumnHeadersPrintOnEveryPage = true;
            // Every item placed in a cell must also appear in the table's Items collection; here
            // that is only textBox77.
            this.tblTotalCreatedCasesDocuments.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox77});
            this.tblTotalCreatedCasesDocuments.KeepTogether = false;
            // The table's top edge is at 2.329 cm, and with its 0.635 cm height its bottom is at
            // 2.963 cm in its container.
            this.tblTotalCreatedCasesDocuments.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2645833194255829D), Telerik.Reporting.Drawing.Unit.Cm(2.3285140991210938D));
            this.tblTotalCreatedCasesDocuments.Name = "tblTotalCreatedCasesDocuments";
            this.tblTotalCreatedCasesDocuments.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            // The no-data styling matches the charts: Firebrick 11 pt Century Gothic, centred,
            // with a solid border.
            this.tblTotalCreatedCasesDocuments.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblTotalCreatedCasesDocuments.NoDataStyle.Font.Name = "Century Gothic";
            this.tblTotalCreatedCasesDocuments.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblTotalCreatedCasesDocuments.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblTotalCreatedCasesDocuments.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // 
            // detailTableGroup
            // 
            tableGroup3.Groupings.Add(new Telerik.Reporting.Grouping(null));
            // tableGroup3 was given a Grouping with a null expression just above, which makes it
            // the detail group. The single body row is therefore repeated once per data record
            // instead of once per group value.
            tableGroup3.Name = "detailTableGroup";
            this.tblTotalCreatedCasesDocuments.RowGroups.Add(tableGroup3);
            this.tblTotalCreatedCasesDocuments.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(6.339415073394775D), Telerik.Reporting.Drawing.Unit.Cm(0.6349999904632568D));
            this.tblTotalCreatedCasesDocuments.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            // The border colour defaults to Transparent and only the bottom edge is set to solid
            // LightGray, so the table shows a single underline. The side and top borders stay
            // invisible.
            this.tblTotalCreatedCasesDocuments.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblTotalCreatedCasesDocuments.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblTotalCreatedCasesDocuments.Style.Font.Name = "Century Gothic";
            this.tblTotalCreatedCasesDocuments.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // Text is centred both horizontally and vertically, and the table's 9 pt Century
            // Gothic font applies to its cell.
            this.tblTotalCreatedCasesDocuments.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblTotalCreatedCasesDocuments.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // 
            // textBox77
            // 
            this.textBox77.Name = "textBox77";
            // textBox77 is 6.3394155 cm wide and the column is 6.3394150 cm. They agree to float
            // precision, so the cell fills its column; the height also matches the 0.635 cm row.
            this.textBox77.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(6.339415550231934D), Telerik.Reporting.Drawing.Unit.Cm(0.6349999904632568D));

            // 
            // panelPopularProducts
            // 
            this.panelPopularProducts.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtPopularProductsDescription,
            this.txtPopularProductsTitle,
            this.shape11,
            this.grphPopularProducts});
            // The panel's top is at 76.808 in, which is 195.093 cm. Adding its 16.256 cm height
            // puts its bottom at 211.349 cm, exactly where panelUnsuccessfulProductAttempts
            // starts, so the two panels touch. The panels mix inch and centimetre offsets, so
            // convert to one unit before moving any of them.
            this.panelPopularProducts.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.010496099479496479D), Telerik.Reporting.Drawing.Unit.Inch(76.8083267211914D));
            this.panelPopularProducts.Name = "panelPopularProducts";
            this.panelPopularProducts.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(16.256004333496094D));
            // 
            // txtPopularProductsDescription
            // 
            this.txtPopularProductsDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(0.9789583086967468D));
            // The description starts at 0.979 cm and is 1.016 cm tall, so it ends at 1.995 cm,
            // above the chart at 2.132 cm. Its left edge of 0.238 cm equals the title's 0.09375
            // in.
            this.txtPopularProductsDescription.Name = "txtPopularProductsDescription";
            this.txtPopularProductsDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtPopularProductsDescription.Style.Font.Name = "Century Gothic";
            this.txtPopularProductsDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // The displayed text is this fixed literal; no field expression is used.
            this.txtPopularProductsDescription.Value = "Popular products description";
            // 
            // txtPopularProductsTitle
            // 
            this.txtPopularProductsTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.0833333358168602D));
            // The title's top is 0.0833 in (0.212 cm) and its height is 0.2 in (0.508 cm), so it
            // ends at about 0.72 cm. That is just above the rule line at 0.762 cm.
            this.txtPopularProductsTitle.Name = "txtPopularProductsTitle";
            this.txtPopularProductsTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            // The title uses the accent colour and 14 pt text. No font name is set on it, unlike
            // the Century Gothic descriptions, so its face comes from the style it inherits.
            this.txtPopularProductsTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtPopularProductsTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtPopularProductsTitle.Style.Font.Strikeout = false;
            this.txtPopularProductsTitle.Style.Font.Underline = false;
            // Bottom vertical alignment keeps the title text against its lower edge, close to the
            // rule line beneath it.
            this.txtPopularProductsTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtPopularProductsTitle.Value = "Popular products";
            // 
            // shape11
            // 
            this.shape11.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7619996666908264D));
            // The rule line starts at 0.762 cm and is about 0.183 cm tall, so it ends near 0.945
            // cm, just before the description at 0.979 cm.
            this.shape11.Name = "shape11";
            this.shape11.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape11.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape11.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape11.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            
            // grphPopularProducts
            // 
            // graphGroup16
            // 
            graphGroup16.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            // graphGroup16 makes Period the category of the products chart, sorted ascending, so
            // each period is one slot on the vertical category axis. This is the reverse of the
            // cases chart, where Period is the series.
            graphGroup16.Name = "titleGroup";
            graphGroup16.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Period", Telerik.Reporting.SortDirection.Asc));
            this.grphPopularProducts.CategoryGroups.Add(graphGroup16);
            // The palette lists only SteelBlue and SkyBlue. Because the Location series are sorted
            // ascending, the alphabetically first location is drawn SteelBlue and the second
            // SkyBlue.
            colorPalette3.Colors.Add(System.Drawing.Color.SteelBlue);
            colorPalette3.Colors.Add(System.Drawing.Color.SkyBlue);
            this.grphPopularProducts.ColorPalette = colorPalette3;
            // cartesianCoordinateSystem17 must be added here so that barSeries9, which points to
            // it below, draws within this chart.
            this.grphPopularProducts.CoordinateSystems.Add(this.cartesianCoordinateSystem17);
            // No data source is assigned here, and the bindings need Period, Location and Value
            // fields.
            this.grphPopularProducts.DataSource = null;
            this.grphPopularProducts.Legend.Position = Telerik.Reporting.GraphItemPosition.Top;
            this.grphPopularProducts.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphPopularProducts.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // The chart's top is 2.132 cm and its height is 13.616 cm, so its bottom is at 15.748
            // cm. That leaves 0.508 cm free at the bottom of the 16.256 cm panel.
            this.grphPopularProducts.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.00010001809278037399D), Telerik.Reporting.Drawing.Unit.Cm(2.1319499015808105D));
            this.grphPopularProducts.Name = "grphPopularProducts";
            this.grphPopularProducts.NoDataMessage = "";
            this.grphPopularProducts.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.grphPopularProducts.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphPopularProducts.NoDataStyle.Font.Name = "Century Gothic";
            this.grphPopularProducts.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphPopularProducts.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphPopularProducts.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphPopularProducts.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphPopularProducts.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // barSeries9 and graphGroup18 are added here and referenced again by barSeries9 below.
            // The series group object on the chart and the one on the series must be the same
            // instance.
            this.grphPopularProducts.Series.Add(this.barSeries9);
            this.grphPopularProducts.SeriesGroups.Add(graphGroup18);
            this.grphPopularProducts.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.557798385620117D), Telerik.Reporting.Drawing.Unit.Cm(13.616061210632324D));
            this.grphPopularProducts.Style.Font.Name = "Century Gothic";
            this.grphPopularProducts.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.grphPopularProducts.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPopularProducts.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPopularProducts.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPopularProducts.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            
            // 
            // graphTitle5
            // 
            graphTitle5.Position = Telerik.Reporting.GraphItemPosition.Bottom;
            graphTitle5.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle5.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // The bottom title "graph1" is kept but hidden, as on the cases chart.
            graphTitle5.Style.Visible = false;
            graphTitle5.Text = "graph1";
            // 
            // grphPopularProducts.Titles
            // 
            this.grphPopularProducts.Titles.Add(graphTitle5);
            // 
            // cartesianCoordinateSystem17
            // 
            this.cartesianCoordinateSystem17.Name = "cartesianCoordinateSystem17";
            // X is graphAxis87 with a numerical scale and Y is graphAxis88 with a category scale,
            // so periods run down the vertical axis and each bar's length along X is its Value.
            this.cartesianCoordinateSystem17.XAxis = this.graphAxis87;
            this.cartesianCoordinateSystem17.YAxis = this.graphAxis88;
            // 
            // graphAxis87
            // 
            this.graphAxis87.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis87.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis87.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis87.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis87.MinorGridLineStyle.Visible = false;
            this.graphAxis87.Name = "GraphAxis1";
            // numericalScale5 is the value axis; it has no explicit range set here.
            this.graphAxis87.Scale = numericalScale5;
            // 
            // graphAxis88
            // 
            this.graphAxis88.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis88.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            // MaxSize caps the category axis, including its period labels, at 2.5 in (6.35 cm).
            // The rest of the 19.558 cm chart width stays available for bars even when labels are
            // long.
            this.graphAxis88.MaxSize = Telerik.Reporting.Drawing.Unit.Inch(2.5D);
            this.graphAxis88.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis88.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis88.MinorGridLineStyle.Visible = false;
            this.graphAxis88.Name = "GraphAxis2";
            this.graphAxis88.Scale = categoryScale6;
            // 
            // barSeries9
            // 
            this.barSeries9.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Clustered;
            // Within each Period slot, one bar per Location is drawn side by side. For example,
            // rows (W1, North, 5) and (W1, South, 3) give two horizontal bars of length 5 and 3 in
            // the W1 slot, coloured SteelBlue and SkyBlue.
            this.barSeries9.CategoryGroup = graphGroup16;
            this.barSeries9.CoordinateSystem = this.cartesianCoordinateSystem17;
            this.barSeries9.LegendItem.Value = "= Fields.Location";
            this.barSeries9.SeriesGroup = graphGroup18;
            // The value binds to X rather than Y because the numerical axis is the X axis in this
            // coordinate system.
            this.barSeries9.X = "= (Fields.Value)";
            // 
            // graphGroup18
            // 
            graphGroup18.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Location"));
            // graphGroup18 creates one series per Location; the legend entries come from
            // barSeries9's LegendItem.Value.
            graphGroup18.Name = "titleGroup1";

            // Ascending Location order fixes both the legend order and which location takes which
            // palette colour.
            graphGroup18.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Location", Telerik.Reporting.SortDirection.Asc));

            // panelPopularFaq
            // 
            this.panelPopularFaq.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtPopularFaqDescription,
            this.txtPopularFaqTitle,
            this.shape12,
            this.grphPopularFaqs});
            // The FAQ panel's top is 89.840 in, which is 228.194 cm, and its bottom is at 244.450
            // cm. That is 0.33 cm below the unsuccessful panel's bottom of 227.860 cm, so the page
            // order is products, unsuccessful, FAQs, even though the FAQ panel is set up second.
            this.panelPopularFaq.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.010456721298396587D), Telerik.Reporting.Drawing.Unit.Inch(89.83998107910156D));
            this.panelPopularFaq.Name = "panelPopularFaq";
            this.panelPopularFaq.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(16.25601577758789D));
            // 
            // txtPopularFaqDescription
            // 
            this.txtPopularFaqDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(0.9789583086967468D));
            // The FAQ description uses the same position and size as the products description,
            // ending at 1.995 cm.
            this.txtPopularFaqDescription.Name = "txtPopularFaqDescription";
            this.txtPopularFaqDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtPopularFaqDescription.Style.Font.Name = "Century Gothic";
            this.txtPopularFaqDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtPopularFaqDescription.Value = "Popular FAQs description";
            // 
            // txtPopularFaqTitle
            // 
            this.txtPopularFaqTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.0833333358168602D));
            // The FAQ title matches the products title in position, size, accent colour and 14 pt
            // text, and ends at about 0.72 cm.
            this.txtPopularFaqTitle.Name = "txtPopularFaqTitle";
            this.txtPopularFaqTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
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
            // This rule line has the same geometry as shape11, from 0.762 cm to about 0.945 cm.
            this.shape12.Name = "shape12";
            this.shape12.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape12.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape12.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape12.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // grphPopularFaqs
            // 
            // graphGroup20
            // 
            graphGroup20.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            // graphGroup20 puts Period on the FAQ chart's category axis in ascending order. Its
            // Name "titleGroup" also appears on the groups of the other two panel charts, which
            // belong to different charts.
            graphGroup20.Name = "titleGroup";
            graphGroup20.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Period", Telerik.Reporting.SortDirection.Asc));
            this.grphPopularFaqs.CategoryGroups.Add(graphGroup20);
            // The same two-colour palette as the products chart is built as a separate
            // ColorPalette instance for this chart.
            colorPalette4.Colors.Add(System.Drawing.Color.SteelBlue);
            colorPalette4.Colors.Add(System.Drawing.Color.SkyBlue);
            this.grphPopularFaqs.ColorPalette = colorPalette4;
            this.grphPopularFaqs.CoordinateSystems.Add(this.cartesianCoordinateSystem18);
            this.grphPopularFaqs.DataSource = null;
            this.grphPopularFaqs.Legend.Position = Telerik.Reporting.GraphItemPosition.Top;
            this.grphPopularFaqs.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphPopularFaqs.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // The chart's top is 1.9951 cm, about 0.0002 cm below the description's bottom at
            // 1.9950 cm. With its 13.62 cm height it ends at 15.615 cm inside the 16.256 cm panel.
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
            // barSeries11 and graphGroup22 must be the same instances set on the series'
            // SeriesGroup below.
            this.grphPopularFaqs.Series.Add(this.barSeries11);
            this.grphPopularFaqs.SeriesGroups.Add(graphGroup22);
            this.grphPopularFaqs.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.557899475097656D), Telerik.Reporting.Drawing.Unit.Cm(13.619999885559082D));
            this.grphPopularFaqs.Style.Font.Name = "Century Gothic";
            this.grphPopularFaqs.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.grphPopularFaqs.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPopularFaqs.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPopularFaqs.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPopularFaqs.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            // 
            // graphTitle7
            // 
            graphTitle7.Position = Telerik.Reporting.GraphItemPosition.Bottom;
            graphTitle7.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle7.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle7.Style.Visible = false;
            // The title "graph1" is hidden, as on the other charts.
            graphTitle7.Text = "graph1";
            // 
            // grphPopularFaqs.Titles
            // 
            this.grphPopularFaqs.Titles.Add(graphTitle7);
            // 
            // cartesianCoordinateSystem18
            // 
            this.cartesianCoordinateSystem18.Name = "cartesianCoordinateSystem18";
            // X is graphAxis91, which is numerical, and Y is graphAxis92, which is a category
            // axis, so this chart also draws horizontal bars.
            this.cartesianCoordinateSystem18.XAxis = this.graphAxis91;
            this.cartesianCoordinateSystem18.YAxis = this.graphAxis92;
            // 
            // graphAxis91
            // 
            this.graphAxis91.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis91.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis91.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis91.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis91.MinorGridLineStyle.Visible = false;
            this.graphAxis91.Name = "GraphAxis1";
            this.graphAxis91.Scale = numericalScale6;
            // 
            // graphAxis92
            // 
            this.graphAxis92.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis92.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            // The category axis, and so its period labels, is limited to 2.5 in wide, the same as
            // on the products chart.
            this.graphAxis92.MaxSize = Telerik.Reporting.Drawing.Unit.Inch(2.5D);
            this.graphAxis92.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis92.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis92.MinorGridLineStyle.Visible = false;
            this.graphAxis92.Name = "GraphAxis2";
            this.graphAxis92.Scale = categoryScale7;
            // 
            // barSeries11
            // 
            this.barSeries11.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Clustered;
            // Each Period slot holds one clustered bar per Location, and bar length is the Value
            // field along the numerical X axis.
            this.barSeries11.CategoryGroup = graphGroup20;
            this.barSeries11.CoordinateSystem = this.cartesianCoordinateSystem18;
            this.barSeries11.LegendItem.Value = "= Fields.Location";
            this.barSeries11.SeriesGroup = graphGroup22;
            this.barSeries11.X = "= (Fields.Value)";
            // 
            // graphGroup22
            // 
            graphGroup22.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Location"));
            graphGroup22.Name = "titleGroup1";
            // Sorting the Location series ascending fixes the legend order and which location gets
            // SteelBlue versus SkyBlue.
            graphGroup22.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Location", Telerik.Reporting.SortDirection.Asc));
            
            // 
            // panelUnsuccessfulProductAttempts
            // 
            this.panelUnsuccessfulProductAttempts.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.shape15,
            this.txtUnsuccessfulProductTitle,
            this.txtUnsuccessfulProductDescription,
            this.grphUnsuccessfulProduct});
            // This panel's offsets are in centimetres, unlike the two inch-based panels before it.
            // Its top at 211.350 cm meets the products panel's bottom, and its 16.51 cm height,
            // 0.254 cm taller than those panels, ends it at 227.860 cm.
            this.panelUnsuccessfulProductAttempts.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.01328558661043644D), Telerik.Reporting.Drawing.Unit.Cm(211.34988403320312D));
            this.panelUnsuccessfulProductAttempts.Name = "panelUnsuccessfulProductAttempts";
            this.panelUnsuccessfulProductAttempts.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.557798385620117D), Telerik.Reporting.Drawing.Unit.Cm(16.509998321533203D));
            // 
            // shape15
            // 
            this.shape15.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7829625010490417D));
            // The rule line sits at 0.783 cm, slightly lower than the 0.762 cm used in the other
            // panels.
            this.shape15.Name = "shape15";
            this.shape15.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape15.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape15.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape15.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // txtUnsuccessfulProductTitle
            // 
            this.txtUnsuccessfulProductTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.0999196395277977D));
            // The title's top is 0.0999 in (0.254 cm), so with its 0.508 cm height it ends at
            // about 0.762 cm, just above this panel's lower rule line.
            this.txtUnsuccessfulProductTitle.Name = "txtUnsuccessfulProductTitle";
            this.txtUnsuccessfulProductTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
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
            // The description starts at 1.021 cm and ends at 2.037 cm, above the chart at 2.286
            // cm.
            this.txtUnsuccessfulProductDescription.Name = "txtUnsuccessfulProductDescription";
            this.txtUnsuccessfulProductDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtUnsuccessfulProductDescription.Style.Font.Name = "Century Gothic";
            this.txtUnsuccessfulProductDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtUnsuccessfulProductDescription.Value = "Unsuccessful first attempt product description";
            // 
            // graphGroup21
            // 
            graphGroup21.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            // graphGroup21 is the Period category group for this chart, sorted ascending, the same
            // pattern as the other two panel charts.
            graphGroup21.Name = "titleGroup";
            graphGroup21.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Period", Telerik.Reporting.SortDirection.Asc));
            this.grphUnsuccessfulProduct.CategoryGroups.Add(graphGroup21);
            colorPalette5.Colors.Add(System.Drawing.Color.SteelBlue);
            colorPalette5.Colors.Add(System.Drawing.Color.SkyBlue);
            this.grphUnsuccessfulProduct.ColorPalette = colorPalette5;
            // cartesianCoordinateSystem7 is added to this chart, and barSeries10 points to it
            // below so that the series draws in this chart.
            this.grphUnsuccessfulProduct.CoordinateSystems.Add(this.cartesianCoordinateSystem7);
            this.grphUnsuccessfulProduct.DataSource = null;
            this.grphUnsuccessfulProduct.Legend.Position = Telerik.Reporting.GraphItemPosition.Top;
            this.grphUnsuccessfulProduct.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphUnsuccessfulProduct.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // The chart's top at 2.286 cm plus its 13.62 cm height ends it at 15.906 cm, within
            // the 16.51 cm panel.
            this.grphUnsuccessfulProduct.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(2.2857906818389893D));
            this.grphUnsuccessfulProduct.Name = "grphUnsuccessfulProduct";
            this.grphUnsuccessfulProduct.NoDataMessage = "";
            this.grphUnsuccessfulProduct.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.grphUnsuccessfulProduct.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphUnsuccessfulProduct.NoDataStyle.Font.Name = "Century Gothic";
            this.grphUnsuccessfulProduct.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphUnsuccessfulProduct.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphUnsuccessfulProduct.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphUnsuccessfulProduct.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphUnsuccessfulProduct.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // barSeries10 and graphGroup23 are paired here and again on the series itself.
            this.grphUnsuccessfulProduct.Series.Add(this.barSeries10);
            this.grphUnsuccessfulProduct.SeriesGroups.Add(graphGroup23);
            this.grphUnsuccessfulProduct.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.557798385620117D), Telerik.Reporting.Drawing.Unit.Cm(13.619999885559082D));
            this.grphUnsuccessfulProduct.Style.Font.Name = "Century Gothic";
            this.grphUnsuccessfulProduct.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.grphUnsuccessfulProduct.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphUnsuccessfulProduct.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphUnsuccessfulProduct.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphUnsuccessfulProduct.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            // 
            // graphTitle8
            // 
            graphTitle8.Position = Telerik.Reporting.GraphItemPosition.Bottom;
            graphTitle8.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle8.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle8.Style.Visible = false;
            // The title "graph1" is hidden, like every chart title in this method.
            graphTitle8.Text = "graph1";
            // 
            // grphUnsuccessfulProduct.Titles
            // 
            this.grphUnsuccessfulProduct.Titles.Add(graphTitle8);
            // 
            // cartesianCoordinateSystem7
            // 
            this.cartesianCoordinateSystem7.Name = "cartesianCoordinateSystem17";
            // X is graphAxis89, which is numerical, and Y is graphAxis90, a category axis, giving
            // horizontal bars with periods down the side.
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
            this.graphAxis89.Scale = numericalScale7;
            // 
            // graphAxis90
            // 
            this.graphAxis90.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis90.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            // MaxSize limits the period label axis to 2.5 in.
            this.graphAxis90.MaxSize = Telerik.Reporting.Drawing.Unit.Inch(2.5D);
            this.graphAxis90.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis90.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis90.MinorGridLineStyle.Visible = false;
            this.graphAxis90.Name = "GraphAxis2";
            this.graphAxis90.Scale = categoryScale8;
            // 
            // barSeries10
            // 
            this.barSeries10.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Clustered;
            // The series combines the Period category with the Location series, drawn clustered.
            // For example, rows (W2, North, 1) and (W2, South, 6) give two bars of length 1 and 6
            // in the W2 slot.
            this.barSeries10.CategoryGroup = graphGroup21;
            this.barSeries10.CoordinateSystem = this.cartesianCoordinateSystem7;
            this.barSeries10.LegendItem.Value = "= Fields.Location";
            this.barSeries10.SeriesGroup = graphGroup23;
            this.barSeries10.X = "= (Fields.Value)";
            // 
            // graphGroup23
            // 
            graphGroup23.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Location"));
            graphGroup23.Name = "titleGroup1";
            // Ascending Location order again decides the legend sequence and the colour assignment
            // from the two-entry palette.
            graphGroup23.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Location", Telerik.Reporting.SortDirection.Asc));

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
            this.shape23,
            this.txtQuestionAnswerWiseEmployeeSummaryDescription,
            this.tblQuestionAnswerWiseEmployeeSummary});
            // The employee summary panel starts at 260.706 cm and is 20.574 cm tall, ending at
            // 281.280 cm. Its top is 16.256 cm below the FAQ panel's bottom at 244.450 cm. At
            // 19.943 cm it is also wider than the other panels.
            this.panelEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.0001016370442812331D), Telerik.Reporting.Drawing.Unit.Cm(260.70599365234375D));
            this.panelEmployeeSummary.Name = "panelEmployeeSummary";
            this.panelEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.943429946899414D), Telerik.Reporting.Drawing.Unit.Cm(20.57398796081543D));
            // 
            // shape16
            // 
            this.shape16.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7617881298065186D));
            // The rule line sits at 0.762 cm with the same size and colour as the other section
            // rules.
            this.shape16.Name = "shape16";
            this.shape16.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape16.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape16.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape16.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // txtEmployeeSummaryTitle
            // 
            this.txtEmployeeSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.091583251953125D));
            // The title's top is 0.0916 in (0.233 cm), so it ends at about 0.741 cm, above the
            // rule line at 0.762 cm.
            this.txtEmployeeSummaryTitle.Name = "txtEmployeeSummaryTitle";
            this.txtEmployeeSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtEmployeeSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtEmployeeSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtEmployeeSummaryTitle.Style.Font.Strikeout = false;
            this.txtEmployeeSummaryTitle.Style.Font.Underline = false;
            this.txtEmployeeSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            // The \' escape in the literal yields a plain apostrophe, so the title reads "Front
            // office employee's summary".
            this.txtEmployeeSummaryTitle.Value = "Front office employee\'s summary";
            // 
            // txtEmployeeSummaryDescription
            // 
            this.txtEmployeeSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(0.9999130964279175D));
            // The description runs from 1.000 cm to 2.016 cm, and the table below starts at 2.286
            // cm.
            this.txtEmployeeSummaryDescription.Name = "txtEmployeeSummaryDescription";
            this.txtEmployeeSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtEmployeeSummaryDescription.Style.Font.Name = "Century Gothic";
            this.txtEmployeeSummaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtEmployeeSummaryDescription.Value = "Front office employee\'s summary description";
            // 
            // tblEmployeeSummary
            // 
            this.tblEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.548401355743408D)));
            // The eight column widths add up to 18.997 cm: 2.548, three columns of 2.547, 2.440
            // and three of 2.122. From the table's left edge at 0.291 cm, the right edge is at
            // 19.288 cm, inside the 19.943 cm panel.
            this.tblEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.547029495239258D)));
            this.tblEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.547029495239258D)));
            this.tblEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.547029495239258D)));
            this.tblEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.4400954246520996D)));
            this.tblEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.1224660873413086D)));
            this.tblEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.122466802597046D)));
            this.tblEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.122466802597046D)));
            // There is a single body row 0.683 cm tall, with one text box per column.
            this.tblEmployeeSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826257109642029D)));
            // SetCellContent(row, column) places items by index, so call order does not matter.
            // The resulting columns are 0 textBox86, 1 textBox97, 2 textBox96, 3 textBox93, 4
            // textBox92, 5 textBox108, 6 textBox106 and 7 textBox104.
            this.tblEmployeeSummary.Body.SetCellContent(0, 0, this.textBox86);
            this.tblEmployeeSummary.Body.SetCellContent(0, 4, this.textBox92);
            this.tblEmployeeSummary.Body.SetCellContent(0, 3, this.textBox93);
            this.tblEmployeeSummary.Body.SetCellContent(0, 2, this.textBox96);
            this.tblEmployeeSummary.Body.SetCellContent(0, 1, this.textBox97);
            this.tblEmployeeSummary.Body.SetCellContent(0, 7, this.textBox104);
            this.tblEmployeeSummary.Body.SetCellContent(0, 6, this.textBox106);
            this.tblEmployeeSummary.Body.SetCellContent(0, 5, this.textBox108);

            // Each column group's ReportItem is its header cell. tableGroup4 and tableGroup8 get a
            // header but no Name here, while the other six are named.
            tableGroup4.ReportItem = this.textBox98;
            tableGroup5.Name = "group3";
            tableGroup5.ReportItem = this.textBox99;
            tableGroup6.Name = "group2";
            tableGroup6.ReportItem = this.textBox100;
            tableGroup7.Name = "group";
            tableGroup7.ReportItem = this.textBox101;
            tableGroup8.ReportItem = this.textBox102;
            tableGroup9.Name = "group11";
            tableGroup9.ReportItem = this.textBox107;
            tableGroup10.Name = "group10";
            tableGroup10.ReportItem = this.textBox105;
            tableGroup11.Name = "group9";
            tableGroup11.ReportItem = this.textBox103;

            // The order of these Add calls matches groups to body columns by position. Column 0
            // gets tableGroup4 with textBox98 above textBox86, column 5 gets tableGroup9 with
            // textBox107 above textBox108, and column 7 gets tableGroup11 with textBox103 above
            // textBox104. Swapping two calls moves the headers but leaves the body cells where
            // they are.
            this.tblEmployeeSummary.ColumnGroups.Add(tableGroup4);
            this.tblEmployeeSummary.ColumnGroups.Add(tableGroup5);
            this.tblEmployeeSummary.ColumnGroups.Add(tableGroup6);
            this.tblEmployeeSummary.ColumnGroups.Add(tableGroup7);
            this.tblEmployeeSummary.ColumnGroups.Add(tableGroup8);
            this.tblEmployeeSummary.ColumnGroups.Add(tableGroup9);
            this.tblEmployeeSummary.ColumnGroups.Add(tableGroup10);
            this.tblEmployeeSummary.ColumnGroups.Add(tableGroup11);

            // No data source is assigned to this table in this method.
            this.tblEmployeeSummary.DataSource = null;
            // The sixteen items listed are the eight body cells followed by the eight header
            // cells. Every item placed in a cell or set as a group header must also be in the
            // table's Items collection.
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
            // KeepTogether is false, so this table may be split across a page break rather than
            // being moved whole to the next page.
            this.tblEmployeeSummary.KeepTogether = false;
            // The table sits at 0.291 cm, 2.286 cm inside the panel, below the description's
            // bottom at 2.016 cm.
            this.tblEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.29104167222976685D), Telerik.Reporting.Drawing.Unit.Cm(2.2857778072357178D));
            this.tblEmployeeSummary.Name = "tblEmployeeSummary";
            this.tblEmployeeSummary.NoDataMessage = "";
            // The no-data styling matches the other charts and tables here: a solid border with
            // Firebrick Century Gothic text.
            this.tblEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblEmployeeSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
        }
    }
}
