namespace Dorneno.Kcs.Reports.Native
{
    public partial class GeneralQuarterlyReport : Telerik.Reporting.Report
    {
        #region Designer generated code

        private void InitializeContactsPerDayChannelAndHandling()
        {
            Telerik.Reporting.GraphGroup graphGroup1 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphTitle graphTitle1 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.CategoryScale categoryScale1 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale1 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.GraphGroup graphGroup2 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.TableGroup tableGroup86 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup87 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup88 = new Telerik.Reporting.TableGroup();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralQuarterlyReport));
            Telerik.Reporting.GraphGroup graphGroup3 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphTitle graphTitle2 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.NumericalScale numericalScale2 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale2 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.GraphGroup graphGroup4 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.TableGroup tableGroup140 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup141 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup142 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup143 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.GraphGroup graphGroup5 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphTitle graphTitle3 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.NumericalScale numericalScale3 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale3 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.GraphGroup graphGroup6 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.TableGroup tableGroup210 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup211 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup212 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup213 = new Telerik.Reporting.TableGroup();
            this.txtUserRoleTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(12D);
            this.txtUserRoleTitle.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.txtUserRoleTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.txtUserRoleTitle.Value = "User Rol : {Parameters.UserRole.Value}";
            // 
            // detail
            // 
            this.detail.Height = Telerik.Reporting.Drawing.Unit.Cm(326.20001220703125D);
            this.detail.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                this.panelContactsPerDay,
                this.panelContactsPerChannel,
                this.panelContactsPerHandling,
                this.panelPhone,
                this.panelEmail,
                this.panelContactsPerQuestionAnswer,
                this.panelCallbackNotes,
                this.panelCallbackNotesAverageHandlingTime,
                this.panelCallbackFailedAttempts,
                this.panelTotalCreatedCasesDocuments,
                this.panelPopularProducts,
                this.panelHandlingTimeCounter,
                this.panelPopularFaq,
                this.panelEmployeeSummary,
                this.panelPopularThemepage,
                this.panelSocialMedia,
                this.panelEmployeeProductivitySummary,
                this.panel1,
                this.panelPopularTags});
            this.detail.Name = "detail";
            this.detail.PageBreak = Telerik.Reporting.PageBreak.None;
            this.detail.Style.BackgroundColor = System.Drawing.Color.White;
            // 
            // panelContactsPerDay
            // 
            this.panelContactsPerDay.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                this.txtContactsPerDayDescription,
                this.txtContactsPerDayTitle,
                this.shape1,
                this.grphContactsPerDay,
                this.tblContactsPerDay,
                this.txtTotalContactHistories_Day});
            this.panelContactsPerDay.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(0D));
            this.panelContactsPerDay.Name = "panelContactsPerDay";
            this.panelContactsPerDay.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(7.365999698638916D));
            // 
            // txtContactsPerDayDescription
            // 
            this.txtContactsPerDayDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(0.9789583086967468D));
            this.txtContactsPerDayDescription.Name = "txtContactsPerDayDescription";
            this.txtContactsPerDayDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757813D), Telerik.Reporting.Drawing.Unit.Cm(0.79904162883758545D));
            this.txtContactsPerDayDescription.Style.Font.Name = "Century Gothic";
            this.txtContactsPerDayDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtContactsPerDayDescription.Value = "Deze grafiek toont de verdeling van de contacten over de weekdagen. De rode lijn t" +
        "oont het gemiddelde aantal contacten op de betreffende dag van dit jaar.";
            // 
            // txtContactsPerDayTitle
            // 
            this.txtContactsPerDayTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.083333335816860199D));
            this.txtContactsPerDayTitle.Name = "txtContactsPerDayTitle";
            this.txtContactsPerDayTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4750390052795401D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtContactsPerDayTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtContactsPerDayTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtContactsPerDayTitle.Style.Font.Strikeout = false;
            this.txtContactsPerDayTitle.Style.Font.Underline = false;
            this.txtContactsPerDayTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtContactsPerDayTitle.Value = "Contacts per day";
            // 
            // shape1
            // 
            this.shape1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.76199966669082642D));
            this.shape1.Name = "shape1";
            this.shape1.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.072004638612270355D));
            this.shape1.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape1.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // grphContactsPerDay
            // 
            this.grphContactsPerDay.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerMonth"));
            graphGroup1.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            graphGroup1.Name = "periodGroup";
            this.grphContactsPerDay.CategoryGroups.Add(graphGroup1);
            this.grphContactsPerDay.CoordinateSystems.Add(this.cartesianCoordinateSystem1);
            this.grphContactsPerDay.DataSource = null;
            this.grphContactsPerDay.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphContactsPerDay.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphContactsPerDay.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(7.874000072479248D), Telerik.Reporting.Drawing.Unit.Cm(1.7779998779296875D));
            this.grphContactsPerDay.Name = "grphContactsPerDay";
            this.grphContactsPerDay.NoDataMessage = "";
            this.grphContactsPerDay.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.grphContactsPerDay.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphContactsPerDay.NoDataStyle.Font.Name = "Century Gothic";
            this.grphContactsPerDay.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphContactsPerDay.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphContactsPerDay.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphContactsPerDay.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphContactsPerDay.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphContactsPerDay.Series.Add(this.barSeries1);
            this.grphContactsPerDay.SeriesGroups.Add(graphGroup2);
            this.grphContactsPerDay.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(11.6838960647583D), Telerik.Reporting.Drawing.Unit.Cm(5.3708415031433105D));
            this.grphContactsPerDay.Style.Font.Name = "Century Gothic";
            this.grphContactsPerDay.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphContactsPerDay.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphContactsPerDay.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphContactsPerDay.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            graphTitle1.Position = Telerik.Reporting.GraphItemPosition.TopLeft;
            graphTitle1.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle1.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle1.Style.Visible = false;
            graphTitle1.Text = "graph1";
            this.grphContactsPerDay.Titles.Add(graphTitle1);
            // 
            // cartesianCoordinateSystem1
            // 
            this.cartesianCoordinateSystem1.Name = "cartesianCoordinateSystem1";
            this.cartesianCoordinateSystem1.XAxis = this.graphAxis6;
            this.cartesianCoordinateSystem1.YAxis = this.graphAxis4;
            // 
            // graphAxis6
            // 
            this.graphAxis6.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis6.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis6.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis6.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis6.MinorGridLineStyle.Visible = false;
            this.graphAxis6.Name = "graphAxis6";
            this.graphAxis6.Scale = categoryScale1;
            this.graphAxis6.Style.Font.Name = "Century Gothic";
            // 
            // graphAxis4
            // 
            this.graphAxis4.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis4.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis4.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis4.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis4.MinorGridLineStyle.Visible = false;
            this.graphAxis4.Name = "graphAxis4";
            this.graphAxis4.Scale = numericalScale1;
            // 
            // barSeries1
            // 
            this.barSeries1.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked;
            this.barSeries1.CategoryGroup = graphGroup1;
            this.barSeries1.CoordinateSystem = this.cartesianCoordinateSystem1;
            this.barSeries1.DataPointLabel = "= (Fields.Value)";
            this.barSeries1.DataPointLabelStyle.Visible = false;
            this.barSeries1.DataPointStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.barSeries1.DataPointStyle.Visible = true;
            this.barSeries1.LegendItem.Style.Visible = false;
            this.barSeries1.LegendItem.Value = "= Fields.Period";
            this.barSeries1.Name = "barSeries1";
            graphGroup2.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            graphGroup2.Name = "periodGroup1";
            graphGroup2.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Period", Telerik.Reporting.SortDirection.Asc));
            this.barSeries1.SeriesGroup = graphGroup2;
            this.barSeries1.Y = "= (Fields.Value)";
            // 
            // tblContactsPerDay
            // 
            this.tblContactsPerDay.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerMonth"));
            this.tblContactsPerDay.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.8077847957611084D)));
            this.tblContactsPerDay.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.584672212600708D)));
            this.tblContactsPerDay.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826253533363342D)));
            this.tblContactsPerDay.Body.SetCellContent(0, 0, this.textBox5);
            this.tblContactsPerDay.Body.SetCellContent(0, 1, this.textBox6);
            tableGroup86.ReportItem = this.textBox1;
            tableGroup87.ReportItem = this.textBox4;
            this.tblContactsPerDay.ColumnGroups.Add(tableGroup86);
            this.tblContactsPerDay.ColumnGroups.Add(tableGroup87);
            this.tblContactsPerDay.DataSource = null;
            this.tblContactsPerDay.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                this.textBox5,
                this.textBox6,
                this.textBox1,
                this.textBox4});
            this.tblContactsPerDay.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2539999485015869D), Telerik.Reporting.Drawing.Unit.Cm(2.0319995880126953D));
            this.tblContactsPerDay.Name = "tblContactsPerDay";
            this.tblContactsPerDay.NoDataMessage = "";
            this.tblContactsPerDay.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblContactsPerDay.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblContactsPerDay.NoDataStyle.Font.Name = "Century Gothic";
            this.tblContactsPerDay.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblContactsPerDay.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblContactsPerDay.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            tableGroup88.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup88.Name = "Detail";
            this.tblContactsPerDay.RowGroups.Add(tableGroup88);
            this.tblContactsPerDay.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.3924574851989746D), Telerik.Reporting.Drawing.Unit.Cm(1.4446256160736084D));
            this.tblContactsPerDay.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblContactsPerDay.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblContactsPerDay.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblContactsPerDay.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblContactsPerDay.Style.Font.Name = "Century Gothic";
            this.tblContactsPerDay.StyleName = "Normal.TableNormal";
            // 
            // textBox5
            // 
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.8077847957611084D), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D));
            this.textBox5.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox5.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox5.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox5.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox5.Style.Font.Name = "Century Gothic";
            this.textBox5.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox5.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox5.StyleName = "Normal.TableBody";
            this.textBox5.Value = "= Fields.Period";
            // 
            // textBox6
            // 
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.5846724510192871D), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D));
            this.textBox6.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox6.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox6.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox6.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox6.Style.Font.Name = "Century Gothic";
            this.textBox6.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox6.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox6.StyleName = "Normal.TableBody";
            this.textBox6.Value = "= Fields.Value";
            // 
            // txtTotalContactHistories_Day
            // 
            this.txtTotalContactHistories_Day.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2539999485015869D), Telerik.Reporting.Drawing.Unit.Cm(3.555999755859375D));
            this.txtTotalContactHistories_Day.Name = "txtTotalContactHistories_Day";
            this.txtTotalContactHistories_Day.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.3924579620361328D), Telerik.Reporting.Drawing.Unit.Cm(0.50800156593322754D));
            this.txtTotalContactHistories_Day.Style.Font.Name = "Century Gothic";
            this.txtTotalContactHistories_Day.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtTotalContactHistories_Day.Value = resources.GetString("txtTotalContactHistories_Day.Value");
            // 
            // panelContactsPerChannel
            // 
            this.panelContactsPerChannel.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                this.txtContactsPerChannelDescription,
                this.txtContactsPerChannelTitle,
                this.shape2,
                this.grphContactsPerChannel,
                this.tblContactsPerChannel,
                this.txtTotalContactHistories_Channel});
            this.panelContactsPerChannel.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(2.8999998569488525D));
            this.panelContactsPerChannel.Name = "panelContactsPerChannel";
            this.panelContactsPerChannel.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(6.8580007553100586D));
            // 
            // txtContactsPerChannelDescription
            // 
            this.txtContactsPerChannelDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(0.9789583086967468D));
            this.txtContactsPerChannelDescription.Name = "txtContactsPerChannelDescription";
            this.txtContactsPerChannelDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757813D), Telerik.Reporting.Drawing.Unit.Cm(0.79904240369796753D));
            this.txtContactsPerChannelDescription.Style.Font.Name = "Century Gothic";
            this.txtContactsPerChannelDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtContactsPerChannelDescription.Value = "Deze grafiek toont de verdeling van de contacten over de verschillende kanalen.";
            // 
            // txtContactsPerChannelTitle
            // 
            this.txtContactsPerChannelTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.083333335816860199D));
            this.txtContactsPerChannelTitle.Name = "txtContactsPerChannelTitle";
            this.txtContactsPerChannelTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4750390052795401D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtContactsPerChannelTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtContactsPerChannelTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtContactsPerChannelTitle.Style.Font.Strikeout = false;
            this.txtContactsPerChannelTitle.Style.Font.Underline = false;
            this.txtContactsPerChannelTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtContactsPerChannelTitle.Value = "Contacts per channel";
            // 
            // shape2
            // 
            this.shape2.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.76199966669082642D));
            this.shape2.Name = "shape2";
            this.shape2.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape2.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.072004638612270355D));
            this.shape2.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape2.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // grphContactsPerChannel
            // 
            this.grphContactsPerChannel.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerChannel"));
            graphGroup3.Name = "ctgGrpChannel";
            this.grphContactsPerChannel.CategoryGroups.Add(graphGroup3);
            this.grphContactsPerChannel.CoordinateSystems.Add(this.polarCoordinateSystem1);
            this.grphContactsPerChannel.DataSource = null;
            this.grphContactsPerChannel.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphContactsPerChannel.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphContactsPerChannel.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(9.652000427246094D), Telerik.Reporting.Drawing.Unit.Cm(1.5240001678466797D));
            this.grphContactsPerChannel.Name = "grphContactsPerChannel";
            this.grphContactsPerChannel.NoDataMessage = "";
            this.grphContactsPerChannel.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.grphContactsPerChannel.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphContactsPerChannel.NoDataStyle.Font.Name = "Century Gothic";
            this.grphContactsPerChannel.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphContactsPerChannel.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphContactsPerChannel.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphContactsPerChannel.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphContactsPerChannel.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphContactsPerChannel.Series.Add(this.barSeries2);
            this.grphContactsPerChannel.SeriesGroups.Add(graphGroup4);
            this.grphContactsPerChannel.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(9.572723388671875D), Telerik.Reporting.Drawing.Unit.Cm(4.8259987831115723D));
            this.grphContactsPerChannel.Style.Font.Name = "Century Gothic";
            this.grphContactsPerChannel.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphContactsPerChannel.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphContactsPerChannel.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphContactsPerChannel.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            graphTitle2.Position = Telerik.Reporting.GraphItemPosition.TopLeft;
            graphTitle2.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle2.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle2.Style.Visible = false;
            graphTitle2.Text = "graph1";
            this.grphContactsPerChannel.Titles.Add(graphTitle2);
            // 
            // polarCoordinateSystem1
            // 
            this.polarCoordinateSystem1.AngularAxis = this.graphAxis44;
            this.polarCoordinateSystem1.Name = "polarCoordinateSystem1";
            this.polarCoordinateSystem1.RadialAxis = this.graphAxis43;
            // 
            // graphAxis44
            // 
            this.graphAxis44.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis44.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis44.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis44.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis44.MinorGridLineStyle.Visible = false;
            this.graphAxis44.Name = "GraphAxis2";
            this.graphAxis44.Scale = numericalScale2;
            this.graphAxis44.Style.Visible = false;
            // 
            // graphAxis43
            // 
            this.graphAxis43.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis43.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis43.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis43.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis43.MinorGridLineStyle.Visible = false;
            this.graphAxis43.Name = "GraphAxis1";
            categoryScale2.SpacingSlotCount = 0D;
            this.graphAxis43.Scale = categoryScale2;
            this.graphAxis43.Style.Visible = false;
            // 
            // barSeries2
            // 
            this.barSeries2.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked100;
            this.barSeries2.CategoryGroup = graphGroup3;
            this.barSeries2.CoordinateSystem = this.polarCoordinateSystem1;
            this.barSeries2.DataPointLabel = "= Fields.Total";
            this.barSeries2.LegendItem.Value = "= Fields.Channel";
            graphGroup4.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Channel"));
            graphGroup4.Name = "srsGrpChannel";
            this.barSeries2.SeriesGroup = graphGroup4;
            this.barSeries2.X = "= Fields.Total";
            // 
            // tblContactsPerChannel
            // 
            this.tblContactsPerChannel.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerChannel"));
            this.tblContactsPerChannel.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.1127502918243408D)));
            this.tblContactsPerChannel.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.8746240139007568D)));
            this.tblContactsPerChannel.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.8466670513153076D)));
            this.tblContactsPerChannel.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D)));
            this.tblContactsPerChannel.Body.SetCellContent(0, 0, this.textBox2);
            this.tblContactsPerChannel.Body.SetCellContent(0, 1, this.textBox3);
            this.tblContactsPerChannel.Body.SetCellContent(0, 2, this.textBox14);
            tableGroup140.ReportItem = this.textBox7;
            tableGroup141.ReportItem = this.textBox8;
            tableGroup142.Name = "group";
            tableGroup142.ReportItem = this.textBox9;
            this.tblContactsPerChannel.ColumnGroups.Add(tableGroup140);
            this.tblContactsPerChannel.ColumnGroups.Add(tableGroup141);
            this.tblContactsPerChannel.ColumnGroups.Add(tableGroup142);
            this.tblContactsPerChannel.DataSource = null;
            this.tblContactsPerChannel.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                this.textBox2,
                this.textBox3,
                this.textBox14,
                this.textBox7,
                this.textBox8,
                this.textBox9});
            this.tblContactsPerChannel.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2539999485015869D), Telerik.Reporting.Drawing.Unit.Cm(2.0320005416870117D));
            this.tblContactsPerChannel.Name = "tblContactsPerChannel";
            this.tblContactsPerChannel.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblContactsPerChannel.NoDataStyle.Font.Name = "Century Gothic";
            this.tblContactsPerChannel.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            tableGroup143.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup143.Name = "Detail";
            this.tblContactsPerChannel.RowGroups.Add(tableGroup143);
            this.tblContactsPerChannel.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(8.834041595458984D), Telerik.Reporting.Drawing.Unit.Cm(1.444625735282898D));
            this.tblContactsPerChannel.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblContactsPerChannel.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblContactsPerChannel.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblContactsPerChannel.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblContactsPerChannel.Style.Font.Name = "Century Gothic";
            this.tblContactsPerChannel.StyleName = "Normal.TableNormal";
            // 
            // textBox2
            // 
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.1127502918243408D), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D));
            this.textBox2.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox2.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox2.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox2.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox2.Style.Font.Name = "Century Gothic";
            this.textBox2.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox2.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox2.StyleName = "Normal.TableBody";
            this.textBox2.Value = "= Fields.Channel";
            // 
            // textBox3
            // 
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.8746240139007568D), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D));
            this.textBox3.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox3.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox3.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox3.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox3.Style.Font.Name = "Century Gothic";
            this.textBox3.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox3.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox3.StyleName = "Normal.TableBody";
            this.textBox3.Value = "= Fields.Total";
            // 
            // textBox14
            // 
            this.textBox14.Format = "{0:0.00}";
            this.textBox14.Name = "textBox14";
            this.textBox14.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.8466670513153076D), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D));
            this.textBox14.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox14.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox14.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox14.Style.Font.Name = "Century Gothic";
            this.textBox14.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox14.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox14.StyleName = "Normal.TableBody";
            this.textBox14.Value = "= Fields.Percentage";
            // 
            // txtTotalContactHistories_Channel
            // 
            this.txtTotalContactHistories_Channel.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2645833194255829D), Telerik.Reporting.Drawing.Unit.Cm(3.555999755859375D));
            this.txtTotalContactHistories_Channel.Name = "txtTotalContactHistories_Channel";
            this.txtTotalContactHistories_Channel.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.9480829238891602D), Telerik.Reporting.Drawing.Unit.Cm(0.50800156593322754D));
            this.txtTotalContactHistories_Channel.Style.Font.Name = "Century Gothic";
            this.txtTotalContactHistories_Channel.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtTotalContactHistories_Channel.Value = resources.GetString("txtTotalContactHistories_Channel.Value");
            // 
            // panelContactsPerHandling
            // 
            this.panelContactsPerHandling.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                this.txtContactsPerHandlingDescription,
                this.txtContactsPerHandlingTitle,
                this.shape3,
                this.grphContactsPerHandling,
                this.tblContactsPerHandling,
                this.txtTotalContactHistories_Type});
            this.panelContactsPerHandling.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(5.6000003814697266D));
            this.panelContactsPerHandling.Name = "panelContactsPerHandling";
            this.panelContactsPerHandling.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(7.1119999885559082D));
            // 
            // txtContactsPerHandlingDescription
            // 
            this.txtContactsPerHandlingDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(0.9789583086967468D));
            this.txtContactsPerHandlingDescription.Name = "txtContactsPerHandlingDescription";
            this.txtContactsPerHandlingDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757813D), Telerik.Reporting.Drawing.Unit.Cm(0.79904001951217651D));
            this.txtContactsPerHandlingDescription.Style.Font.Name = "Century Gothic";
            this.txtContactsPerHandlingDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtContactsPerHandlingDescription.Value = resources.GetString("txtContactsPerHandlingDescription.Value");
            // 
            // txtContactsPerHandlingTitle
            // 
            this.txtContactsPerHandlingTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.083333335816860199D));
            this.txtContactsPerHandlingTitle.Name = "txtContactsPerHandlingTitle";
            this.txtContactsPerHandlingTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4750390052795401D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtContactsPerHandlingTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtContactsPerHandlingTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtContactsPerHandlingTitle.Style.Font.Strikeout = false;
            this.txtContactsPerHandlingTitle.Style.Font.Underline = false;
            this.txtContactsPerHandlingTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtContactsPerHandlingTitle.Value = "Contacts handling";
            // 
            // shape3
            // 
            this.shape3.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.76199966669082642D));
            this.shape3.Name = "shape3";
            this.shape3.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape3.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.072004638612270355D));
            this.shape3.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape3.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // grphContactsPerHandling
            // 
            this.grphContactsPerHandling.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerHandling"));
            graphGroup5.Name = "ctgGrpContactType";
            this.grphContactsPerHandling.CategoryGroups.Add(graphGroup5);
            this.grphContactsPerHandling.CoordinateSystems.Add(this.polarCoordinateSystem2);
            this.grphContactsPerHandling.DataSource = null;
            this.grphContactsPerHandling.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphContactsPerHandling.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphContactsPerHandling.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(9.1440000534057617D), Telerik.Reporting.Drawing.Unit.Cm(1.777998685836792D));
            this.grphContactsPerHandling.Name = "grphContactsPerHandling";
            this.grphContactsPerHandling.NoDataMessage = "";
            this.grphContactsPerHandling.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.grphContactsPerHandling.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphContactsPerHandling.NoDataStyle.Font.Name = "Century Gothic";
            this.grphContactsPerHandling.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphContactsPerHandling.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphContactsPerHandling.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphContactsPerHandling.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphContactsPerHandling.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphContactsPerHandling.Series.Add(this.barSeries3);
            this.grphContactsPerHandling.SeriesGroups.Add(graphGroup6);
            this.grphContactsPerHandling.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(10.080723762512207D), Telerik.Reporting.Drawing.Unit.Cm(5.0799999237060547D));
            this.grphContactsPerHandling.Style.Font.Name = "Century Gothic";
            this.grphContactsPerHandling.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphContactsPerHandling.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphContactsPerHandling.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphContactsPerHandling.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            graphTitle3.Position = Telerik.Reporting.GraphItemPosition.TopLeft;
            graphTitle3.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle3.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle3.Style.Visible = false;
            graphTitle3.Text = "graph1";
            this.grphContactsPerHandling.Titles.Add(graphTitle3);
            // 
            // polarCoordinateSystem2
            // 
            this.polarCoordinateSystem2.AngularAxis = this.graphAxis46;
            this.polarCoordinateSystem2.Name = "polarCoordinateSystem2";
            this.polarCoordinateSystem2.RadialAxis = this.graphAxis45;
            // 
            // graphAxis46
            // 
            this.graphAxis46.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis46.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis46.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis46.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis46.MinorGridLineStyle.Visible = false;
            this.graphAxis46.Name = "GraphAxis2";
            this.graphAxis46.Scale = numericalScale3;
            this.graphAxis46.Style.Visible = false;
            // 
            // graphAxis45
            // 
            this.graphAxis45.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis45.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis45.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis45.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis45.MinorGridLineStyle.Visible = false;
            this.graphAxis45.Name = "GraphAxis1";
            categoryScale3.SpacingSlotCount = 0D;
            this.graphAxis45.Scale = categoryScale3;
            this.graphAxis45.Style.Visible = false;
            // 
            // barSeries3
            // 
            this.barSeries3.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked100;
            this.barSeries3.CategoryGroup = graphGroup5;
            this.barSeries3.CoordinateSystem = this.polarCoordinateSystem2;
            this.barSeries3.DataPointLabel = "= Fields.Total";
            this.barSeries3.LegendItem.Value = "= Fields.ContactType";
            graphGroup6.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.ContactType"));
            graphGroup6.Name = "srsGrpHandlingType";
            this.barSeries3.SeriesGroup = graphGroup6;
            this.barSeries3.X = "= Fields.Total";
            // 
            // tblContactsPerHandling
            // 
            this.tblContactsPerHandling.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerHandling"));
            this.tblContactsPerHandling.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.1522340774536133D)));
            this.tblContactsPerHandling.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.9757647514343262D)));
            this.tblContactsPerHandling.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826255321502686D)));
            this.tblContactsPerHandling.Body.SetCellContent(0, 0, this.textBox18);
            this.tblContactsPerHandling.Body.SetCellContent(0, 1, this.textBox19);
            tableGroup210.ReportItem = this.textBox21;
            tableGroup211.ReportItem = this.textBox22;
            this.tblContactsPerHandling.ColumnGroups.Add(tableGroup210);
            this.tblContactsPerHandling.ColumnGroups.Add(tableGroup211);
            this.tblContactsPerHandling.DataSource = null;
            this.tblContactsPerHandling.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                this.textBox18,
                this.textBox19,
                this.textBox21,
                this.textBox22});
            this.tblContactsPerHandling.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2539999485015869D), Telerik.Reporting.Drawing.Unit.Cm(2.0319995880126953D));
            this.tblContactsPerHandling.Name = "tblContactsPerHandling";
            this.tblContactsPerHandling.NoDataMessage = "";
            this.tblContactsPerHandling.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblContactsPerHandling.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblContactsPerHandling.NoDataStyle.Font.Name = "Century Gothic";
            this.tblContactsPerHandling.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblContactsPerHandling.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblContactsPerHandling.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            tableGroup212.Name = "group1";
            tableGroup213.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup213.Name = "Detail";
            tableGroup213.ChildGroups.Add(tableGroup212);
            this.tblContactsPerHandling.RowGroups.Add(tableGroup213);
            this.tblContactsPerHandling.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(8.127999305725098D), Telerik.Reporting.Drawing.Unit.Cm(1.444625973701477D));
            this.tblContactsPerHandling.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblContactsPerHandling.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblContactsPerHandling.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblContactsPerHandling.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblContactsPerHandling.Style.Font.Name = "Century Gothic";
            this.tblContactsPerHandling.StyleName = "Normal.TableNormal";
            // 
            // textBox18
            // 
            this.textBox18.Name = "textBox18";
            this.textBox18.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.1522359848022461D), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D));
            this.textBox18.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox18.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox18.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox18.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox18.Style.Font.Name = "Century Gothic";
        }
        #endregion
    }
}
