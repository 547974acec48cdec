namespace Dorneno.Kcs.Reports.Native
{
    public partial class GeneralMonthlyReport : Telerik.Reporting.Report
    {
        /// <summary>
        /// Required method for telerik Reporting designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializePhoneInsightsAndEmailHandlingTime()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dorneno.Kcs.Reports.Native.GeneralMonthlyReport));
            Telerik.Reporting.TableGroup tableGroup1 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup2 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup3 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup4 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup5 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup6 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.GraphGroup graphGroup2 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphTitle graphTitle2 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.NumericalScale numericalScale2 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale2 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.GraphGroup graphGroup3 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphGroup graphGroup4 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphTitle graphTitle4 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.CategoryScale categoryScale4 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale4 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.GraphGroup graphGroup5 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.TableGroup tableGroup7 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup8 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup9 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup10 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup11 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup12 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup13 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup14 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup15 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup16 = new Telerik.Reporting.TableGroup();

            this.tblPhoneInsights.Items.AddRange(
                    new Telerik.Reporting.ReportItemBase[] {
                        this.textBox311,
                        this.textBox312,
                        this.textBox313,
                        this.textBox314,
                        this.textBox315,
                        this.textBox316,
                        this.textBox317,
                        this.textBox318,
                        this.textBox331,
                        this.textBox332 });
            this.tblPhoneInsights.Location = new Telerik.Reporting.Drawing.PointU(
                    Telerik.Reporting.Drawing.Unit.Cm(0.23274289071559906),
                    Telerik.Reporting.Drawing.Unit.Cm(9.0000009536743164));
            this.tblPhoneInsights.Name = "tblPhoneInsights";
            tableGroup1.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup1.Name = "Detail";
            this.tblPhoneInsights.RowGroups.Add(tableGroup1);
            this.tblPhoneInsights.Size = new Telerik.Reporting.Drawing.SizeU(
                    Telerik.Reporting.Drawing.Unit.Cm(19.15079116821289),
                    Telerik.Reporting.Drawing.Unit.Cm(1.444625735282898));
            this.tblPhoneInsights.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblPhoneInsights.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblPhoneInsights.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblPhoneInsights.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblPhoneInsights.Style.Font.Name = "Century Gothic";
            this.tblPhoneInsights.StyleName = "Normal.TableNormal";
            // 
            // textBox311
            // 
            this.textBox311.KeepTogether = true;
            this.textBox311.Name = "textBox311";
            this.textBox311.Size = new Telerik.Reporting.Drawing.SizeU(
                    Telerik.Reporting.Drawing.Unit.Cm(4.3774547576904297),
                    Telerik.Reporting.Drawing.Unit.Cm(0.68262529373168945));
            this.textBox311.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox311.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox311.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox311.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox311.Style.Font.Name = "Century Gothic";
            this.textBox311.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox311.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox311.StyleName = "Normal.TableBody";
            this.textBox311.Value = "= Fields.CallingTime";
            // 
            // textBox312
            // 
            this.textBox312.KeepTogether = true;
            this.textBox312.Name = "textBox312";
            this.textBox312.Size = new Telerik.Reporting.Drawing.SizeU(
                    Telerik.Reporting.Drawing.Unit.Cm(4.2224998474121094),
                    Telerik.Reporting.Drawing.Unit.Cm(0.68262529373168945));
            this.textBox312.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox312.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox312.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox312.Style.Font.Name = "Century Gothic";
            this.textBox312.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox312.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox312.StyleName = "Normal.TableBody";
            this.textBox312.Value = "= Fields.HoldTime";
            // 
            // textBox313
            // 
            this.textBox313.KeepTogether = true;
            this.textBox313.Name = "textBox313";
            this.textBox313.Size = new Telerik.Reporting.Drawing.SizeU(
                    Telerik.Reporting.Drawing.Unit.Cm(3.2276685237884521),
                    Telerik.Reporting.Drawing.Unit.Cm(0.68262529373168945));
            this.textBox313.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox313.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox313.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox313.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox313.Style.Font.Name = "Century Gothic";
            this.textBox313.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox313.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox313.StyleName = "Normal.TableBody";
            this.textBox313.Value = "= Fields.AfterWorkTime";
            // 
            // textBox314
            // 
            this.textBox314.Name = "textBox314";
            this.textBox314.Size = new Telerik.Reporting.Drawing.SizeU(
                    Telerik.Reporting.Drawing.Unit.Cm(3.6086659431457519),
                    Telerik.Reporting.Drawing.Unit.Cm(0.68262529373168945));
            this.textBox314.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox314.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox314.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox314.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox314.Style.Font.Name = "Century Gothic";
            this.textBox314.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox314.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox314.StyleName = "Normal.TableBody";
            this.textBox314.Value = "= Fields.HandlingTime";
            // 
            // textBox315
            // 
            this.textBox315.KeepTogether = true;
            this.textBox315.Name = "textBox315";
            this.textBox315.Size = new Telerik.Reporting.Drawing.SizeU(
                    Telerik.Reporting.Drawing.Unit.Cm(3.7144994735717773),
                    Telerik.Reporting.Drawing.Unit.Cm(0.68262529373168945));
            this.textBox315.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox315.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox315.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox315.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox315.Style.Font.Name = "Century Gothic";
            this.textBox315.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox315.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox315.StyleName = "Normal.TableBody";
            this.textBox315.Value = "= Fields.TalkingTime";
            // 
            // panelEmail
            // 
            this.panelEmail.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                this.panelHandlingTimeEmail,
                this.panelEmailMetric,
                this.panelEmailHandlingSummary,
                this.panelEmailContactSummary,
                this.panelEmailWorking,
                this.panelCompletedEmail});
            this.panelEmail.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(18.149606704711914D));
            this.panelEmail.Name = "panelEmail";
            this.panelEmail.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.618898391723633D), Telerik.Reporting.Drawing.Unit.Cm(38.40000534057617D));
            // 
            // panelHandlingTimeEmail
            // 
            this.panelHandlingTimeEmail.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                this.txtTotalEmailContacts,
                this.tblHandlingTimeEmail,
                this.grphHandlingTimeEmail,
                this.grphHandlingTimeEmail1,
                this.shape5,
                this.txtHandlingTimeEmailTitle,
                this.txtHandlingTimeEmailDescription});
            this.panelHandlingTimeEmail.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(0D));
            this.panelHandlingTimeEmail.Name = "panelHandlingTimeEmail";
            this.panelHandlingTimeEmail.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(13.165474891662598D));
            // 
            // txtTotalEmailContacts
            // 
            this.txtTotalEmailContacts.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.16463206708431244D), Telerik.Reporting.Drawing.Unit.Cm(4.5999979972839355D));
            this.txtTotalEmailContacts.Name = "txtTotalEmailContacts";
            this.txtTotalEmailContacts.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.3818750381469727D), Telerik.Reporting.Drawing.Unit.Cm(0.50800156593322754D));
            this.txtTotalEmailContacts.Style.Font.Name = "Century Gothic";
            this.txtTotalEmailContacts.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtTotalEmailContacts.Value = resources.GetString("txtTotalEmailContacts.Value");
            // 
            // tblHandlingTimeEmail
            // 
            this.tblHandlingTimeEmail.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerHandlingTimeNormTableDataForEmail"));
            this.tblHandlingTimeEmail.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.7625241279602051D)));
            this.tblHandlingTimeEmail.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.3044931888580322D)));
            this.tblHandlingTimeEmail.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.6061489582061768D)));
            this.tblHandlingTimeEmail.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826257705688477D)));
            this.tblHandlingTimeEmail.Body.SetCellContent(0, 0, this.textBox47);
            this.tblHandlingTimeEmail.Body.SetCellContent(0, 1, this.textBox48);
            this.tblHandlingTimeEmail.Body.SetCellContent(0, 2, this.textBox49);
            tableGroup2.ReportItem = this.textBox59;
            tableGroup3.ReportItem = this.textBox60;
            tableGroup4.Name = "group2";
            tableGroup4.ReportItem = this.textBox61;
            this.tblHandlingTimeEmail.ColumnGroups.Add(tableGroup2);
            this.tblHandlingTimeEmail.ColumnGroups.Add(tableGroup3);
            this.tblHandlingTimeEmail.ColumnGroups.Add(tableGroup4);
            this.tblHandlingTimeEmail.DataSource = null;
            this.tblHandlingTimeEmail.Items.AddRange(
                    new Telerik.Reporting.ReportItemBase[] {
                        this.textBox47,
                        this.textBox48,
                        this.textBox49,
                        this.textBox59,
                        this.textBox60,
                        this.textBox61});
            this.tblHandlingTimeEmail.Location = new Telerik.Reporting.Drawing.PointU(
                    Telerik.Reporting.Drawing.Unit.Cm(0.16463206708431244),
                    Telerik.Reporting.Drawing.Unit.Cm(2.88020658493042));
            this.tblHandlingTimeEmail.Name = "tblHandlingTimeEmail";
            tableGroup6.Name = "group1";
            tableGroup5.ChildGroups.Add(tableGroup6);
            tableGroup5.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup5.Name = "Detail";
            this.tblHandlingTimeEmail.RowGroups.Add(tableGroup5);
            this.tblHandlingTimeEmail.Size = new Telerik.Reporting.Drawing.SizeU(
                    Telerik.Reporting.Drawing.Unit.Cm(9.673166275024414),
                    Telerik.Reporting.Drawing.Unit.Cm(1.4446263313293457));
            this.tblHandlingTimeEmail.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblHandlingTimeEmail.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblHandlingTimeEmail.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblHandlingTimeEmail.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblHandlingTimeEmail.Style.Font.Name = "Century Gothic";
            this.tblHandlingTimeEmail.StyleName = "Normal.TableNormal";
            // 
            // textBox47
            // 
            this.textBox47.Name = "textBox47";
            this.textBox47.Size = new Telerik.Reporting.Drawing.SizeU(
                    Telerik.Reporting.Drawing.Unit.Cm(3.7625243663787842),
                    Telerik.Reporting.Drawing.Unit.Cm(0.68262565135955811));
            this.textBox47.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox47.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox47.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox47.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox47.Style.Font.Name = "Century Gothic";
            this.textBox47.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox47.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox47.StyleName = "Normal.TableBody";
            this.textBox47.Value = "= Fields.Value";
            // 
            // textBox48
            // 
            this.textBox48.Name = "textBox48";
            this.textBox48.Size = new Telerik.Reporting.Drawing.SizeU(
                    Telerik.Reporting.Drawing.Unit.Cm(3.3044931888580322),
                    Telerik.Reporting.Drawing.Unit.Cm(0.68262565135955811));
            this.textBox48.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox48.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox48.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox48.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox48.Style.Font.Name = "Century Gothic";
            this.textBox48.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox48.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox48.StyleName = "Normal.TableBody";
            this.textBox48.Value = "= Fields.Value1";
            // 
            // textBox49
            // 
            this.textBox49.Name = "textBox49";
            this.textBox49.Size = new Telerik.Reporting.Drawing.SizeU(
                    Telerik.Reporting.Drawing.Unit.Cm(2.6061491966247559),
                    Telerik.Reporting.Drawing.Unit.Cm(0.68262565135955811));
            this.textBox49.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox49.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox49.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox49.Style.Font.Name = "Century Gothic";
            this.textBox49.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox49.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox49.StyleName = "Normal.TableBody";
            this.textBox49.Value = "= Fields.Value2";
            // 
            // grphHandlingTimeEmail
            // 
            this.grphHandlingTimeEmail.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerHandlingTimeNormForEmail"));
            graphGroup2.Name = "ctgGrpEmailChannel";
            this.grphHandlingTimeEmail.CategoryGroups.Add(graphGroup2);
            this.grphHandlingTimeEmail.CoordinateSystems.Add(this.polarCoordinateSystem4);
            this.grphHandlingTimeEmail.DataSource = null;
            this.grphHandlingTimeEmail.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphHandlingTimeEmail.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphHandlingTimeEmail.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(10.1408023834228516D), Telerik.Reporting.Drawing.Unit.Cm(2.7999994754791259D));
            this.grphHandlingTimeEmail.Name = "grphHandlingTimeEmail";
            this.grphHandlingTimeEmail.NoDataMessage = "";
            this.grphHandlingTimeEmail.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.grphHandlingTimeEmail.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphHandlingTimeEmail.NoDataStyle.Font.Name = "Century Gothic";
            this.grphHandlingTimeEmail.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphHandlingTimeEmail.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphHandlingTimeEmail.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphHandlingTimeEmail.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphHandlingTimeEmail.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphHandlingTimeEmail.Series.Add(this.barSeries6);
            this.grphHandlingTimeEmail.SeriesGroups.Add(graphGroup3);
            this.grphHandlingTimeEmail.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(9.1281280517578125D), Telerik.Reporting.Drawing.Unit.Cm(4.6088461875915527D));
            this.grphHandlingTimeEmail.Style.Font.Name = "Century Gothic";
            this.grphHandlingTimeEmail.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.grphHandlingTimeEmail.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeEmail.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeEmail.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeEmail.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            graphTitle2.Position = Telerik.Reporting.GraphItemPosition.Right;
            graphTitle2.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle2.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle2.Style.Visible = false;
            graphTitle2.Text = "graph2";
            this.grphHandlingTimeEmail.Titles.Add(graphTitle2);
            // 
            // polarCoordinateSystem4
            // 
            this.polarCoordinateSystem4.AngularAxis = this.graphAxis50;
            this.polarCoordinateSystem4.Name = "polarCoordinateSystem4";
            this.polarCoordinateSystem4.RadialAxis = this.graphAxis49;
            // 
            // graphAxis50
            // 
            this.graphAxis50.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis50.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis50.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis50.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis50.MinorGridLineStyle.Visible = false;
            this.graphAxis50.Name = "GraphAxis2";
            this.graphAxis50.Scale = numericalScale2;
            this.graphAxis50.Style.Visible = false;
            // 
            // graphAxis49
            // 
            this.graphAxis49.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis49.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis49.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis49.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis49.MinorGridLineStyle.Visible = false;
            this.graphAxis49.Name = "GraphAxis1";
            categoryScale2.SpacingSlotCount = 0D;
            this.graphAxis49.Scale = categoryScale2;
            this.graphAxis49.Style.Visible = false;
            // 
            // barSeries6
            // 
            this.barSeries6.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked100;
            this.barSeries6.CategoryGroup = graphGroup2;
            this.barSeries6.CoordinateSystem = this.polarCoordinateSystem4;
            this.barSeries6.DataPointLabel = "= Fields.Value";
            this.barSeries6.LegendItem.Value = "= Fields.Period";
            graphGroup3.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            graphGroup3.Name = "srsGrpEmailChannel";
            this.barSeries6.SeriesGroup = graphGroup3;
            this.barSeries6.X = "= Fields.Value";
            // 
            // grphHandlingTimeEmail1
            // 
            this.grphHandlingTimeEmail1.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerHandlingTimeForEmail"));
            graphGroup4.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            graphGroup4.Name = "periodGroup2";
            this.grphHandlingTimeEmail1.CategoryGroups.Add(graphGroup4);
            this.grphHandlingTimeEmail1.CoordinateSystems.Add(this.cartesianCoordinateSystem6);
            this.grphHandlingTimeEmail1.DataSource = null;
            this.grphHandlingTimeEmail1.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphHandlingTimeEmail1.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphHandlingTimeEmail1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.16463206708431244D), Telerik.Reporting.Drawing.Unit.Cm(7.7000002861022949D));
            this.grphHandlingTimeEmail1.Name = "grphHandlingTimeEmail1";
            this.grphHandlingTimeEmail1.NoDataMessage = "";
            this.grphHandlingTimeEmail1.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.grphHandlingTimeEmail1.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphHandlingTimeEmail1.NoDataStyle.Font.Name = "Century Gothic";
            this.grphHandlingTimeEmail1.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphHandlingTimeEmail1.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphHandlingTimeEmail1.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphHandlingTimeEmail1.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphHandlingTimeEmail1.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphHandlingTimeEmail1.Series.Add(this.barSeries7);
            this.grphHandlingTimeEmail1.SeriesGroups.Add(graphGroup5);
            this.grphHandlingTimeEmail1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(18.989999771118164D), Telerik.Reporting.Drawing.Unit.Cm(5.0799999237060547D));
            this.grphHandlingTimeEmail1.Style.Font.Name = "Century Gothic";
            this.grphHandlingTimeEmail1.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeEmail1.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeEmail1.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeEmail1.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            graphTitle4.Position = Telerik.Reporting.GraphItemPosition.Right;
            graphTitle4.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle4.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle4.Text = "Average handling time";
            this.grphHandlingTimeEmail1.Titles.Add(graphTitle4);
            // 
            // cartesianCoordinateSystem6
            // 
            this.cartesianCoordinateSystem6.Name = "cartesianCoordinateSystem5";
            this.cartesianCoordinateSystem6.XAxis = this.graphAxis21;
            this.cartesianCoordinateSystem6.YAxis = this.graphAxis22;
            // 
            // graphAxis21
            // 
            this.graphAxis21.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis21.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis21.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis21.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis21.MinorGridLineStyle.Visible = false;
            this.graphAxis21.Name = "graphAxis20";
            this.graphAxis21.Scale = categoryScale4;
            // 
            // graphAxis22
            // 
            this.graphAxis22.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis22.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis22.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis22.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis22.MinorGridLineStyle.Visible = false;
            this.graphAxis22.Name = "graphAxis19";
            this.graphAxis22.Scale = numericalScale4;
            this.graphAxis22.Style.Font.Name = "Century Gothic";
            this.graphAxis22.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.graphAxis22.Title = "Minuten";
            // 
            // barSeries7
            // 
            this.barSeries7.CategoryGroup = graphGroup4;
            this.barSeries7.CoordinateSystem = this.cartesianCoordinateSystem6;
            this.barSeries7.DataPointLabel = "= (Fields.DoubleValue)";
            this.barSeries7.DataPointLabelStyle.Visible = false;
            this.barSeries7.DataPointStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.barSeries7.DataPointStyle.Visible = true;
            this.barSeries7.LegendItem.Value = "= Fields.Period";
            this.barSeries7.Name = "barSeries5";
            graphGroup5.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            graphGroup5.Name = "periodGroup3";
            this.barSeries7.SeriesGroup = graphGroup5;
            this.barSeries7.Y = "= (Fields.DoubleValue)";
            // 
            // shape5
            // 
            this.shape5.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.76200127601623535D));
            this.shape5.Name = "shape5";
            this.shape5.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape5.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.072004638612270355D));
            this.shape5.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape5.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // txtHandlingTimeEmailTitle
            // 
            this.txtHandlingTimeEmailTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.09166717529296875D));
            this.txtHandlingTimeEmailTitle.Name = "txtHandlingTimeEmailTitle";
            this.txtHandlingTimeEmailTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtHandlingTimeEmailTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtHandlingTimeEmailTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtHandlingTimeEmailTitle.Style.Font.Strikeout = false;
            this.txtHandlingTimeEmailTitle.Style.Font.Underline = false;
            this.txtHandlingTimeEmailTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.txtHandlingTimeEmailTitle.Value = "Contacts handling time [Email channel]";
            // 
            // txtHandlingTimeEmailDescription
            // 
            this.txtHandlingTimeEmailDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(1.00012624263763428D));
            this.txtHandlingTimeEmailDescription.Name = "txtHandlingTimeEmailDescription";
            this.txtHandlingTimeEmailDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtHandlingTimeEmailDescription.Style.Font.Name = "Century Gothic";
            this.txtHandlingTimeEmailDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtHandlingTimeEmailDescription.Value = resources.GetString("txtHandlingTimeEmailDescription.Value");
            // 
            // panelEmailMetric
            // 
            this.panelEmailMetric.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                this.txtEmailDescription,
                this.txtEmailTitle,
                this.shape14,
                this.txtEmailTopicTotal,
                this.tblEmailTopic});
            this.panelEmailMetric.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(5.183258056640625D));
            this.panelEmailMetric.Name = "panelEmailMetric";
            this.panelEmailMetric.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(5.587997913360596D));
            // 
            // txtEmailDescription
            // 
            this.txtEmailDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(0.97895830869674683D));
            this.txtEmailDescription.Name = "txtEmailDescription";
            this.txtEmailDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtEmailDescription.Style.Font.Name = "Century Gothic";
            this.txtEmailDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtEmailDescription.Value = "<span style=\"font-size: 13px\"><span style=\"font-size: 9pt\">Email section description" +
                "</span></span>";
            // 
            // txtEmailTitle
            // 
            this.txtEmailTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.0833333358168602D));
            this.txtEmailTitle.Name = "txtEmailTitle";
            this.txtEmailTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtEmailTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtEmailTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtEmailTitle.Style.Font.Strikeout = false;
            this.txtEmailTitle.Style.Font.Underline = false;
            this.txtEmailTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.txtEmailTitle.Value = "Emails";
            // 
            // shape14
            // 
            this.shape14.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.76199966669082642D));
            this.shape14.Name = "shape14";
            this.shape14.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape14.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.072004638612270355D));
            this.shape14.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape14.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // txtEmailTopicTotal
            // 
            this.txtEmailTopicTotal.Location = new Telerik.Reporting.Drawing.PointU(
                    Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213),
                    Telerik.Reporting.Drawing.Unit.Cm(4.064008712768555));
            this.txtEmailTopicTotal.Name = "txtEmailTopicTotal";
            this.txtEmailTopicTotal.Size = new Telerik.Reporting.Drawing.SizeU(
                    Telerik.Reporting.Drawing.Unit.Cm(10.937875747680664),
                    Telerik.Reporting.Drawing.Unit.Cm(0.50800156593322754));
            this.txtEmailTopicTotal.Style.Font.Name = "Century Gothic";
            this.txtEmailTopicTotal.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            this.txtEmailTopicTotal.Value = resources.GetString("txtEmailTopicTotal.Value");
            // 
            // tblEmailTopic
            // 
            this.tblEmailTopic.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.EmailsPerWeek"));
            this.tblEmailTopic.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(5.4610004425048828D)));
            this.tblEmailTopic.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(5.4610004425048828D)));
            this.tblEmailTopic.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.76199948787689209D)));
            this.tblEmailTopic.Body.SetCellContent(0, 0, this.textBox91);
            this.tblEmailTopic.Body.SetCellContent(0, 1, this.textBox92);
            tableGroup7.ReportItem = this.textBox90;
            tableGroup8.ReportItem = this.textBox94;
            this.tblEmailTopic.ColumnGroups.Add(tableGroup7);
            this.tblEmailTopic.ColumnGroups.Add(tableGroup8);
            this.tblEmailTopic.DataSource = null;
            this.tblEmailTopic.Items.AddRange(
                    new Telerik.Reporting.ReportItemBase[] {
                        this.textBox91,
                        this.textBox92,
                        this.textBox90,
                        this.textBox94});
            this.tblEmailTopic.Location = new Telerik.Reporting.Drawing.PointU(
                    Telerik.Reporting.Drawing.Unit.Cm(0.2539999485015869),
                    Telerik.Reporting.Drawing.Unit.Cm(2.312662363052368));
            this.tblEmailTopic.Name = "tblEmailTopic";
            tableGroup9.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup9.Name = "Detail";
            this.tblEmailTopic.RowGroups.Add(tableGroup9);
            this.tblEmailTopic.Size = new Telerik.Reporting.Drawing.SizeU(
                    Telerik.Reporting.Drawing.Unit.Cm(10.922000885009766),
                    Telerik.Reporting.Drawing.Unit.Cm(1.5239989757537842));
            this.tblEmailTopic.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblEmailTopic.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblEmailTopic.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblEmailTopic.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblEmailTopic.Style.Font.Name = "Century Gothic";
            this.tblEmailTopic.StyleName = "Normal.TableNormal";
            // 
            // textBox91
            // 
            this.textBox91.KeepTogether = false;
            this.textBox91.Name = "textBox91";
            this.textBox91.Size = new Telerik.Reporting.Drawing.SizeU(
                    Telerik.Reporting.Drawing.Unit.Cm(5.4610004425048828),
                    Telerik.Reporting.Drawing.Unit.Cm(0.76199948787689209));
            this.textBox91.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox91.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox91.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox91.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox91.Style.Font.Name = "Century Gothic";
            this.textBox91.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox91.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox91.StyleName = "Normal.TableBody";
            this.textBox91.Value = "= Fields.Period";
            // 
            // textBox92
            // 
            this.textBox92.KeepTogether = false;
            this.textBox92.Name = "textBox92";
            this.textBox92.Size = new Telerik.Reporting.Drawing.SizeU(
                    Telerik.Reporting.Drawing.Unit.Cm(5.4610004425048828),
                    Telerik.Reporting.Drawing.Unit.Cm(0.76199948787689209));
            this.textBox92.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox92.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox92.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox92.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox92.Style.Font.Name = "Century Gothic";
            this.textBox92.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox92.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox92.StyleName = "Normal.TableBody";
            this.textBox92.Value = "= Fields.Value";
            // 
            // panelEmailHandlingSummary
            // 
            this.panelEmailHandlingSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                this.txtEmailHandlingDescription,
                this.txtEmailHandlingTitle,
                this.shape27,
                this.tblEmailHandlingSummary});
            this.panelEmailHandlingSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(13.267716407775879D));
            this.panelEmailHandlingSummary.Name = "panelEmailHandlingSummary";
            this.panelEmailHandlingSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.618898391723633D), Telerik.Reporting.Drawing.Unit.Cm(4.399998188018799D));
            // 
            // txtEmailHandlingDescription
            // 
            this.txtEmailHandlingDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(0.97895830869674683D));
            this.txtEmailHandlingDescription.Name = "txtEmailHandlingDescription";
            this.txtEmailHandlingDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtEmailHandlingDescription.Style.Font.Name = "Century Gothic";
            this.txtEmailHandlingDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtEmailHandlingDescription.Value = "<span style=\"font-size: 13px\"><span style=\"font-size: 9pt\">Email section description" +
    "</span></span>";
            // 
            // txtEmailHandlingTitle
            // 
            this.txtEmailHandlingTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.0833333358168602D));
            this.txtEmailHandlingTitle.Name = "txtEmailHandlingTitle";
            this.txtEmailHandlingTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtEmailHandlingTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtEmailHandlingTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtEmailHandlingTitle.Style.Font.Strikeout = false;
            this.txtEmailHandlingTitle.Style.Font.Underline = false;
            this.txtEmailHandlingTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.txtEmailHandlingTitle.Value = "Email handling summary";
            // 
            // shape27
            // 
            this.shape27.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.76199966669082642D));
            this.shape27.Name = "shape27";
            this.shape27.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape27.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.072004638612270355D));
            this.shape27.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape27.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // tblEmailHandlingSummary
            // 
            this.tblEmailHandlingSummary.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.EmailMailboxSummary"));
            this.tblEmailHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(7.6514043807983398D)));
            this.tblEmailHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.9498025178909302D)));
            this.tblEmailHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.7095999717712402D)));
            this.tblEmailHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.5875695943832397D)));
            this.tblEmailHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.0490474700927734D)));
            this.tblEmailHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.2009172439575195D)));
            this.tblEmailHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.2002871036529541D)));
            this.tblEmailHandlingSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.68262559175491333D)));
            this.tblEmailHandlingSummary.Body.SetCellContent(0, 0, this.textBox228);
            this.tblEmailHandlingSummary.Body.SetCellContent(0, 4, this.textBox229);
            this.tblEmailHandlingSummary.Body.SetCellContent(0, 3, this.textBox230);
            this.tblEmailHandlingSummary.Body.SetCellContent(0, 2, this.textBox231);
            this.tblEmailHandlingSummary.Body.SetCellContent(0, 1, this.textBox232);
            this.tblEmailHandlingSummary.Body.SetCellContent(0, 6, this.textBox234);
            this.tblEmailHandlingSummary.Body.SetCellContent(0, 5, this.textBox235);
            tableGroup10.ReportItem = this.textBox237;
            tableGroup11.Name = "group3";
            tableGroup11.ReportItem = this.textBox238;
            tableGroup12.Name = "group2";
            tableGroup12.ReportItem = this.textBox239;
            tableGroup13.Name = "group";
            tableGroup13.ReportItem = this.textBox240;
            tableGroup14.ReportItem = this.textBox241;
            tableGroup15.Name = "group11";
            tableGroup15.ReportItem = this.textBox242;
            tableGroup16.Name = "group10";
            tableGroup16.ReportItem = this.textBox243;
            this.tblEmailHandlingSummary.ColumnGroups.Add(tableGroup10);
            this.tblEmailHandlingSummary.ColumnGroups.Add(tableGroup11);
            this.tblEmailHandlingSummary.ColumnGroups.Add(tableGroup12);
            this.tblEmailHandlingSummary.ColumnGroups.Add(tableGroup13);
            this.tblEmailHandlingSummary.ColumnGroups.Add(tableGroup14);
            this.tblEmailHandlingSummary.ColumnGroups.Add(tableGroup15);
            this.tblEmailHandlingSummary.ColumnGroups.Add(tableGroup16);
            this.tblEmailHandlingSummary.DataSource = null;
            this.tblEmailHandlingSummary.Items.AddRange(
                    new Telerik.Reporting.ReportItemBase[] {
                        this.textBox228,
                        this.textBox229,
                        this.textBox230,
                        this.textBox231,
                        this.textBox232,
                        this.textBox234,
                        this.textBox235,
                        this.textBox237,
                        this.textBox238,
                        this.textBox239,
                        this.textBox240,
                        this.textBox241,
                        this.textBox242,
                        this.textBox243});
            this.tblEmailHandlingSummary.KeepTogether = false;
            this.tblEmailHandlingSummary.Location = new Telerik.Reporting.Drawing.PointU(
                    Telerik.Reporting.Drawing.Unit.Cm(0.07911144942045212),
                    Telerik.Reporting.Drawing.Unit.Cm(2.399998188018799));
            this.tblEmailHandlingSummary.Name = "tblEmailHandlingSummary";
            this.tblEmailHandlingSummary.NoDataMessage = "";
            this.tblEmailHandlingSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblEmailHandlingSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblEmailHandlingSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblEmailHandlingSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblEmailHandlingSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblEmailHandlingSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
        }
    }
}
