namespace Dorneno.Kcs.Reports.Native {
    using System.Drawing;
    using Telerik.Reporting;
    using Telerik.Reporting.Drawing;
    
    
    public partial class GeneralWeeklyReport : Telerik.Reporting.Report {
        
        #region Component Designer generated code
        /// <summary>
        /// Required method for telerik Reporting designer support
        /// </summary>
        private void InitializeLetterSummariesAndPopularTags() {
            Telerik.Reporting.GraphGroup graphGroup = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphTitle graphTitle = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.NumericalScale numericalScale = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.GraphGroup graphGroup2 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.TableGroup tableGroup = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup2 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup3 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup4 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup5 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup6 = new Telerik.Reporting.TableGroup();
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
            Telerik.Reporting.TableGroup tableGroup17 = new Telerik.Reporting.TableGroup();
            this.graphLetterCount.Bindings.AddRange(new Telerik.Reporting.Binding[] {
                        new Telerik.Reporting.Binding("DataSource", "= Fields.LetterCountForChart")});
            graphGroup.Name = "ctgGrpPhoneStatus";
            this.graphLetterCount.CategoryGroups.Add(graphGroup);
            this.graphLetterCount.CoordinateSystems.Add(this.polarCoordinateSystem13);
            this.graphLetterCount.DataSource = null;
            this.graphLetterCount.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.graphLetterCount.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.graphLetterCount.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(11.445332527160645), Telerik.Reporting.Drawing.Unit.Cm(2.1999948024749756));
            this.graphLetterCount.Name = "graphLetterCount";
            this.graphLetterCount.NoDataMessage = "";
            this.graphLetterCount.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.graphLetterCount.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.graphLetterCount.NoDataStyle.Font.Name = "Century Gothic";
            this.graphLetterCount.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.graphLetterCount.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.graphLetterCount.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.graphLetterCount.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphLetterCount.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.graphLetterCount.Series.Add(this.barSeries14);
            this.graphLetterCount.SeriesGroups.Add(graphGroup2);
            this.graphLetterCount.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.58284330368042D), Telerik.Reporting.Drawing.Unit.Cm(4.8885321617126465D));
            this.graphLetterCount.Style.Font.Name = "Century Gothic";
            this.graphLetterCount.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.graphLetterCount.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.graphLetterCount.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.graphLetterCount.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.graphLetterCount.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            graphTitle.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphTitle.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle.Style.Visible = false;
            graphTitle.Text = "graph2";
            this.graphLetterCount.Titles.Add(graphTitle);
            this.polarCoordinateSystem13.AngularAxis = this.graphAxis71;
            this.polarCoordinateSystem13.Name = "polarCoordinateSystem7";
            this.polarCoordinateSystem13.RadialAxis = this.graphAxis78;
            this.graphAxis71.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis71.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis71.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis71.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis71.MinorGridLineStyle.Visible = false;
            this.graphAxis71.Name = "GraphAxis2";
            this.graphAxis71.Scale = numericalScale;
            this.graphAxis71.Style.Visible = false;
            this.graphAxis78.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis78.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis78.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis78.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis78.MinorGridLineStyle.Visible = false;
            this.graphAxis78.Name = "GraphAxis1";
            categoryScale.SpacingSlotCount = 0D;
            this.graphAxis78.Scale = categoryScale;
            this.graphAxis78.Style.Visible = false;
            this.barSeries14.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked100;
            this.barSeries14.CategoryGroup = graphGroup;
            this.barSeries14.CoordinateSystem = this.polarCoordinateSystem13;
            this.barSeries14.DataPointLabel = "= Fields.Total";
            this.barSeries14.LegendItem.Value = "= Fields.Value";
            graphGroup2.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Value"));
            graphGroup2.Name = "srsGrpPhoneStatus";
            this.barSeries14.SeriesGroup = graphGroup2;
            this.barSeries14.X = "= Fields.Total";
            this.panelLetterContactSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                        this.txtLetterContactSumaryDescription,
                        this.txtLetterContactSummaryTitle,
                        this.shape35,
                        this.tblLetterContactSummary});
            this.panelLetterContactSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.016666412353515625D), Telerik.Reporting.Drawing.Unit.Inch(3.464566946029663D));
            this.panelLetterContactSummary.Name = "panelLetterContactSummary";
            this.panelLetterContactSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Cm(4.799999713897705D));
            this.txtLetterContactSumaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(0.9789583086967468D));
            this.txtLetterContactSumaryDescription.Name = "txtLetterContactSumaryDescription";
            this.txtLetterContactSumaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtLetterContactSumaryDescription.Style.Font.Name = "Century Gothic";
            this.txtLetterContactSumaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtLetterContactSumaryDescription.Value = "<span style=\"font-size: 13px\"><span style=\"font-size: 9pt\">Letter section descrip" +
                "tion</span></span>";
            this.txtLetterContactSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.0833333358168602D));
            this.txtLetterContactSummaryTitle.Name = "txtLetterContactSummaryTitle";
            this.txtLetterContactSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtLetterContactSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtLetterContactSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtLetterContactSummaryTitle.Style.Font.Strikeout = false;
            this.txtLetterContactSummaryTitle.Style.Font.Underline = false;
            this.txtLetterContactSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtLetterContactSummaryTitle.Value = "Letter contact summary";
            this.shape35.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7619996666908264D));
            this.shape35.Name = "shape35";
            this.shape35.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape35.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape35.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape35.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.tblLetterContactSummary.Bindings.AddRange(new Telerik.Reporting.Binding[] {
                        new Telerik.Reporting.Binding("DataSource", "= Fields.LetterContactSummary")});
            this.tblLetterContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.345180511474609D)));
            this.tblLetterContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.0684897899627686D)));
            this.tblLetterContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.0102779865264893D)));
            this.tblLetterContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.058333158493042D)));
            this.tblLetterContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.7678208351135254D)));
            this.tblLetterContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.0794975757598877D)));
            this.tblLetterContactSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826257109642029D)));
            this.tblLetterContactSummary.Body.SetCellContent(0, 0, this.textBox338);
            this.tblLetterContactSummary.Body.SetCellContent(0, 4, this.textBox339);
            this.tblLetterContactSummary.Body.SetCellContent(0, 2, this.textBox340);
            this.tblLetterContactSummary.Body.SetCellContent(0, 1, this.textBox341);
            this.tblLetterContactSummary.Body.SetCellContent(0, 3, this.textBox343);
            this.tblLetterContactSummary.Body.SetCellContent(0, 5, this.textBox344);
            tableGroup.ReportItem = this.textBox345;
            tableGroup2.Name = "group2";
            tableGroup2.ReportItem = this.textBox347;
            tableGroup3.Name = "group";
            tableGroup3.ReportItem = this.textBox348;
            tableGroup4.Name = "group18";
            tableGroup4.ReportItem = this.textBox349;
            tableGroup5.ReportItem = this.textBox350;
            tableGroup6.Name = "group17";
            tableGroup6.ReportItem = this.textBox351;
            this.tblLetterContactSummary.ColumnGroups.Add(tableGroup);
            this.tblLetterContactSummary.ColumnGroups.Add(tableGroup2);
            this.tblLetterContactSummary.ColumnGroups.Add(tableGroup3);
            this.tblLetterContactSummary.ColumnGroups.Add(tableGroup4);
            this.tblLetterContactSummary.ColumnGroups.Add(tableGroup5);
            this.tblLetterContactSummary.ColumnGroups.Add(tableGroup6);
            this.tblLetterContactSummary.DataSource = null;
            this.tblLetterContactSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                        this.textBox338,
                        this.textBox339,
                        this.textBox340,
                        this.textBox341,
                        this.textBox343,
                        this.textBox344,
                        this.textBox345,
                        this.textBox347,
                        this.textBox348,
                        this.textBox349,
                        this.textBox350,
                        this.textBox351});
            this.tblLetterContactSummary.KeepTogether = false;
            this.tblLetterContactSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.0426485575735569D), Telerik.Reporting.Drawing.Unit.Cm(2.200000047683716D));
            this.tblLetterContactSummary.Name = "tblLetterContactSummary";
            this.tblLetterContactSummary.NoDataMessage = "";
            this.tblLetterContactSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblLetterContactSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblLetterContactSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblLetterContactSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblLetterContactSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblLetterContactSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            tableGroup8.Name = "group1";
            tableGroup7.ChildGroups.Add(tableGroup8);
            tableGroup7.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup7.Name = "Detail";
            this.tblLetterContactSummary.RowGroups.Add(tableGroup7);
            this.tblLetterContactSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.329599380493164D), Telerik.Reporting.Drawing.Unit.Cm(1.4446257352828979D));
            this.tblLetterContactSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblLetterContactSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblLetterContactSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblLetterContactSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblLetterContactSummary.Style.Font.Name = "Century Gothic";
            this.tblLetterContactSummary.StyleName = "Normal.TableNormal";
            this.textBox338.Name = "textBox338";
            this.textBox338.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.345179080963135D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox338.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox338.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox338.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox338.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox338.Style.Font.Name = "Century Gothic";
            this.textBox338.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox338.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox338.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox338.StyleName = "Normal.TableBody";
            this.textBox338.Value = "= Fields.TotalSession";
            this.textBox339.Name = "textBox339";
            this.textBox339.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.7678213119506836D), Telerik.Reporting.Drawing.Unit.Cm(0.6826257109642029D));
            this.textBox339.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox339.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox339.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox339.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox339.Style.Font.Name = "Century Gothic";
            this.textBox339.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox339.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox339.StyleName = "Normal.TableBody";
            this.textBox339.Value = "= Fields.Column4";
            this.textBox340.Name = "textBox340";
            this.textBox340.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.0102789402008057D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox340.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox340.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox340.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox340.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox340.Style.Font.Name = "Century Gothic";
            this.textBox340.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox340.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox340.StyleName = "Normal.TableBody";
            this.textBox340.Value = "= Fields.Column2";
            this.textBox341.Name = "textBox341";
            this.textBox341.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.0684893131256104D), Telerik.Reporting.Drawing.Unit.Cm(0.6826255917549133D));
            this.textBox341.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox341.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox341.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox341.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox341.Style.Font.Name = "Century Gothic";
            this.textBox341.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox341.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox341.StyleName = "Normal.TableBody";
            this.textBox341.Value = "= Fields.Column1";
            this.textBox343.Name = "textBox343";
            this.textBox343.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.0583336353302D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox343.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox343.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox343.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox343.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox343.Style.Font.Name = "Century Gothic";
            this.textBox343.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox343.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox343.StyleName = "Normal.TableBody";
            this.textBox343.Value = "= Fields.Column3";
            this.textBox344.Name = "textBox344";
            this.textBox344.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.079498291015625D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox344.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox344.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox344.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox344.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox344.Style.Font.Name = "Century Gothic";
            this.textBox344.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox344.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox344.StyleName = "Normal.TableBody";
            this.textBox344.Value = "= Fields.Column5";
            this.panelLetterHandlingSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                        this.txtLetterHandlingSummaryDescription,
                        this.txtLetterHandlingSummaryTitle,
                        this.shape36,
                        this.tblLetterHandlingSummary});
            this.panelLetterHandlingSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.033457182347774506D), Telerik.Reporting.Drawing.Unit.Inch(5.708662986755371D));
            this.panelLetterHandlingSummary.Name = "panelLetterHandlingSummary";
            this.panelLetterHandlingSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.618898391723633D), Telerik.Reporting.Drawing.Unit.Cm(4.399998188018799D));
            this.txtLetterHandlingSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(0.9789583086967468D));
            this.txtLetterHandlingSummaryDescription.Name = "txtLetterHandlingSummaryDescription";
            this.txtLetterHandlingSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtLetterHandlingSummaryDescription.Style.Font.Name = "Century Gothic";
            this.txtLetterHandlingSummaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtLetterHandlingSummaryDescription.Value = "<span style=\"font-size: 13px\"><span style=\"font-size: 9pt\">Email section descrip" +
                "tion</span></span>";
            this.txtLetterHandlingSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.0833333358168602D));
            this.txtLetterHandlingSummaryTitle.Name = "txtLetterHandlingSummaryTitle";
            this.txtLetterHandlingSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtLetterHandlingSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtLetterHandlingSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtLetterHandlingSummaryTitle.Style.Font.Strikeout = false;
            this.txtLetterHandlingSummaryTitle.Style.Font.Underline = false;
            this.txtLetterHandlingSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtLetterHandlingSummaryTitle.Value = "Letter handling summary";
            this.shape36.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7619996666908264D));
            this.shape36.Name = "shape36";
            this.shape36.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape36.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape36.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape36.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.tblLetterHandlingSummary.Bindings.AddRange(new Telerik.Reporting.Binding[] {
                        new Telerik.Reporting.Binding("DataSource", "= Fields.LetterHandlingSummary")});
            this.tblLetterHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.899737358093262D)));
            this.tblLetterHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.5848021507263184D)));
            this.tblLetterHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.2387659549713135D)));
            this.tblLetterHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.28606915473938D)));
            this.tblLetterHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.2818803787231445D)));
            this.tblLetterHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.3067495822906494D)));
            this.tblLetterHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.3696203231811523D)));
            this.tblLetterHandlingSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826255321502686D)));
            this.tblLetterHandlingSummary.Body.SetCellContent(0, 0, this.textBox353);
            this.tblLetterHandlingSummary.Body.SetCellContent(0, 4, this.textBox354);
            this.tblLetterHandlingSummary.Body.SetCellContent(0, 3, this.textBox355);
            this.tblLetterHandlingSummary.Body.SetCellContent(0, 2, this.textBox356);
            this.tblLetterHandlingSummary.Body.SetCellContent(0, 1, this.textBox357);
            this.tblLetterHandlingSummary.Body.SetCellContent(0, 6, this.textBox358);
            this.tblLetterHandlingSummary.Body.SetCellContent(0, 5, this.textBox359);
            tableGroup9.ReportItem = this.textBox360;
            tableGroup10.Name = "group3";
            tableGroup10.ReportItem = this.textBox361;
            tableGroup11.Name = "group2";
            tableGroup11.ReportItem = this.textBox362;
            tableGroup12.Name = "group";
            tableGroup12.ReportItem = this.textBox363;
            tableGroup13.ReportItem = this.textBox364;
            tableGroup14.Name = "group11";
            tableGroup14.ReportItem = this.textBox365;
            tableGroup15.Name = "group10";
            tableGroup15.ReportItem = this.textBox366;
            this.tblLetterHandlingSummary.ColumnGroups.Add(tableGroup9);
            this.tblLetterHandlingSummary.ColumnGroups.Add(tableGroup10);
            this.tblLetterHandlingSummary.ColumnGroups.Add(tableGroup11);
            this.tblLetterHandlingSummary.ColumnGroups.Add(tableGroup12);
            this.tblLetterHandlingSummary.ColumnGroups.Add(tableGroup13);
            this.tblLetterHandlingSummary.ColumnGroups.Add(tableGroup14);
            this.tblLetterHandlingSummary.ColumnGroups.Add(tableGroup15);
            this.tblLetterHandlingSummary.DataSource = null;
            this.tblLetterHandlingSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                        this.textBox353,
                        this.textBox354,
                        this.textBox355,
                        this.textBox356,
                        this.textBox357,
                        this.textBox358,
                        this.textBox359,
                        this.textBox360,
                        this.textBox361,
                        this.textBox362,
                        this.textBox363,
                        this.textBox364,
                        this.textBox365,
                        this.textBox366});
            this.tblLetterHandlingSummary.KeepTogether = false;
            this.tblLetterHandlingSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.07911144942045212D), Telerik.Reporting.Drawing.Unit.Cm(2.399998188018799D));
            this.tblLetterHandlingSummary.Name = "tblLetterHandlingSummary";
            this.tblLetterHandlingSummary.NoDataMessage = "";
            this.tblLetterHandlingSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblLetterHandlingSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblLetterHandlingSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblLetterHandlingSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblLetterHandlingSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblLetterHandlingSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            tableGroup17.Name = "group1";
            tableGroup16.ChildGroups.Add(tableGroup17);
            tableGroup16.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup16.Name = "Detail";
            this.tblLetterHandlingSummary.RowGroups.Add(tableGroup16);
            this.tblLetterHandlingSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(18.96762466430664D), Telerik.Reporting.Drawing.Unit.Cm(1.4446256160736084D));
            this.tblLetterHandlingSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblLetterHandlingSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblLetterHandlingSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblLetterHandlingSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblLetterHandlingSummary.Style.Font.Name = "Century Gothic";
            this.tblLetterHandlingSummary.StyleName = "Normal.TableNormal";
            this.textBox353.Name = "textBox353";
            this.textBox353.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.899737358093262D), Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979D));
            this.textBox353.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox353.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox353.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox353.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox353.Style.Font.Name = "Century Gothic";
            this.textBox353.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox353.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox353.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox353.StyleName = "Normal.TableBody";
            this.textBox353.Value = "= Fields.TotalSession";
            this.textBox354.Name = "textBox354";
            this.textBox354.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.2818808555603027D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox354.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox354.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox354.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox354.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox354.Style.Font.Name = "Century Gothic";
            this.textBox354.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox354.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox354.StyleName = "Normal.TableBody";
            this.textBox354.Value = "= Fields.HandlingTime";
            this.textBox355.Name = "textBox355";
            this.textBox355.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.286069631576538D), Telerik.Reporting.Drawing.Unit.Cm(0.6826255917549133D));
            this.textBox355.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox355.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox355.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox355.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox355.Style.Font.Name = "Century Gothic";
            this.textBox355.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox355.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox355.StyleName = "Normal.TableBody";
            this.textBox355.Value = "= Fields.OutsideStandard";
            this.textBox356.Name = "textBox356";
            this.textBox356.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.2387661933898926D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox356.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox356.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox356.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox356.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox356.Style.Font.Name = "Century Gothic";
            this.textBox356.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox356.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox356.StyleName = "Normal.TableBody";
            this.textBox356.Value = "= Fields.WithInStardard";
            this.textBox357.Name = "textBox357";
            this.textBox357.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5848023891448975D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox357.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox357.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox357.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox357.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox357.Style.Font.Name = "Century Gothic";
            this.textBox357.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox357.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox357.StyleName = "Normal.TableBody";
            this.textBox357.Value = "= Fields.TimeInInbox";
            this.textBox358.Name = "textBox358";
            this.textBox358.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.3696203231811523D), Telerik.Reporting.Drawing.Unit.Cm(0.6826255917549133D));
            this.textBox358.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox358.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox358.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox358.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox358.Style.Font.Name = "Century Gothic";
            this.textBox358.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox358.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox358.StyleName = "Normal.TableBody";
            this.textBox358.Value = "= Fields.TotalDuration";
            this.textBox359.Name = "textBox359";
            this.textBox359.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.3067498207092285D), Telerik.Reporting.Drawing.Unit.Cm(0.6826257109642029D));
            this.textBox359.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox359.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox359.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox359.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox359.Style.Font.Name = "Century Gothic";
            this.textBox359.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox359.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox359.StyleName = "Normal.TableBody";
            this.textBox359.Value = "= Fields.ParkedTime";
            this.panelPopularTags.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                        this.txtPopularTagsDescription,
                        this.txtPopularTagsTitle,
                        this.shape38,
                        this.grphPopularTags});
            this.panelPopularTags.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.010493532754480839D), Telerik.Reporting.Drawing.Unit.Inch(99.66973114013672D));
            this.panelPopularTags.Name = "panelPopularTags";
            this.panelPopularTags.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(21.899999618530273D));
            this.txtPopularTagsDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(0.9789583086967468D));
            this.txtPopularTagsDescription.Name = "txtPopularTagsDescription";
            this.txtPopularTagsDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtPopularTagsDescription.Style.Font.Name = "Century Gothic";
            this.txtPopularTagsDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtPopularTagsDescription.Value = "Popular Themepages description";
            this.txtPopularTagsTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.0833333358168602D));
            this.txtPopularTagsTitle.Name = "txtPopularTagsTitle";
            this.txtPopularTagsTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtPopularTagsTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtPopularTagsTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtPopularTagsTitle.Style.Font.Strikeout = false;
            this.txtPopularTagsTitle.Style.Font.Underline = false;
            this.txtPopularTagsTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtPopularTagsTitle.Value = "Popular Tags";
            this.shape38.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7619996666908264D));
            this.shape38.Name = "shape38";
            this.shape38.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape38.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape38.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape38.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.grphPopularTags.Bindings.AddRange(new Telerik.Reporting.Binding[] {
                        new Telerik.Reporting.Binding("DataSource", "= Fields.TopPopularTagItemList")});
        }
        #endregion
    }
}
