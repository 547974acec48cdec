namespace Dorneno.Kcs.Reports.Native
{
    /// <summary>
    /// Summary description for LocationQuarterlyReport.
    /// </summary>
    partial class LocationQuarterlyReport 
    {
        #region Component Designer generated code
        /// <summary>
        /// Required method for telerik Reporting designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeChannelAnswerTableParametersAndStyles()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocationQuarterlyReport));
            Telerik.Reporting.CategoryScale categoryScale13 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale27 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale14 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale28 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale15 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale29 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale16 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.CategoryScale categoryScale17 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale30 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale18 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale31 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.GraphGroup graphGroup6 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphGroup graphGroup7 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.TableGroup tableGroup1 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup2 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup3 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup4 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup5 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.Drawing.FormattingRule formattingRule7 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule8 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule9 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule10 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.ReportParameter reportParameter1 = new Telerik.Reporting.ReportParameter();
            Telerik.Reporting.ReportParameter reportParameter2 = new Telerik.Reporting.ReportParameter();
            Telerik.Reporting.ReportParameter reportParameter3 = new Telerik.Reporting.ReportParameter();
            Telerik.Reporting.ReportParameter reportParameter4 = new Telerik.Reporting.ReportParameter();
            Telerik.Reporting.ReportParameter reportParameter5 = new Telerik.Reporting.ReportParameter();
            Telerik.Reporting.ReportParameter reportParameter6 = new Telerik.Reporting.ReportParameter();
            Telerik.Reporting.ReportParameter reportParameter7 = new Telerik.Reporting.ReportParameter();
            Telerik.Reporting.ReportParameter reportParameter8 = new Telerik.Reporting.ReportParameter();
            Telerik.Reporting.Drawing.StyleRule styleRule7 = new Telerik.Reporting.Drawing.StyleRule();
            Telerik.Reporting.Drawing.StyleRule styleRule8 = new Telerik.Reporting.Drawing.StyleRule();
            Telerik.Reporting.Drawing.DescendantSelector descendantSelector1 = new Telerik.Reporting.Drawing.DescendantSelector();
            Telerik.Reporting.Drawing.StyleRule styleRule9 = new Telerik.Reporting.Drawing.StyleRule();
            Telerik.Reporting.Drawing.DescendantSelector descendantSelector2 = new Telerik.Reporting.Drawing.DescendantSelector();
            Telerik.Reporting.Drawing.StyleRule styleRule10 = new Telerik.Reporting.Drawing.StyleRule();
            Telerik.Reporting.Drawing.StyleRule styleRule11 = new Telerik.Reporting.Drawing.StyleRule();
            Telerik.Reporting.Drawing.DescendantSelector descendantSelector3 = new Telerik.Reporting.Drawing.DescendantSelector();
            Telerik.Reporting.Drawing.StyleRule styleRule12 = new Telerik.Reporting.Drawing.StyleRule();
            Telerik.Reporting.Drawing.DescendantSelector descendantSelector4 = new Telerik.Reporting.Drawing.DescendantSelector();
            // 
            // graphAxis39
            // 
            this.graphAxis39.Style.Visible = false;
            // 
            // graphAxis40
            // 
            this.graphAxis40.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis40.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis40.MajorGridLineStyle.Visible = false;
            this.graphAxis40.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis40.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis40.MinorGridLineStyle.Visible = false;
            this.graphAxis40.Name = "graphAxis40";
            categoryScale13.PositionMode = Telerik.Reporting.AxisPositionMode.OnTicks;
            categoryScale13.SpacingSlotCount = 0D;
            this.graphAxis40.Scale = categoryScale13;
            this.graphAxis40.Style.Visible = false;
            // 
            // graphAxis53
            // 
            this.graphAxis53.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis53.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis53.MajorGridLineStyle.Visible = false;
            this.graphAxis53.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis53.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis53.MinorGridLineStyle.Visible = false;
            this.graphAxis53.Name = "graphAxis53";
            this.graphAxis53.Scale = numericalScale27;
            this.graphAxis53.Style.Visible = false;
            // 
            // graphAxis54
            // 
            this.graphAxis54.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis54.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis54.MajorGridLineStyle.Visible = false;
            this.graphAxis54.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis54.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis54.MinorGridLineStyle.Visible = false;
            this.graphAxis54.Name = "graphAxis54";
            categoryScale14.PositionMode = Telerik.Reporting.AxisPositionMode.OnTicks;
            categoryScale14.SpacingSlotCount = 0D;
            this.graphAxis54.Scale = categoryScale14;
            this.graphAxis54.Style.Visible = false;
            // 
            // graphAxis57
            // 
            this.graphAxis57.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis57.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis57.MajorGridLineStyle.Visible = false;
            this.graphAxis57.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis57.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis57.MinorGridLineStyle.Visible = false;
            this.graphAxis57.Name = "graphAxis57";
            this.graphAxis57.Scale = numericalScale28;
            this.graphAxis57.Style.Visible = false;
            // 
            // graphAxis58
            // 
            this.graphAxis58.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis58.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis58.MajorGridLineStyle.Visible = false;
            this.graphAxis58.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis58.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis58.MinorGridLineStyle.Visible = false;
            this.graphAxis58.Name = "graphAxis58";
            categoryScale15.PositionMode = Telerik.Reporting.AxisPositionMode.OnTicks;
            categoryScale15.SpacingSlotCount = 0D;
            this.graphAxis58.Scale = categoryScale15;
            this.graphAxis58.Style.Visible = false;
            // 
            // graphAxis65
            // 
            this.graphAxis65.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis65.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis65.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis65.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis65.MinorGridLineStyle.Visible = false;
            this.graphAxis65.Name = "GraphAxis2";
            this.graphAxis65.Scale = numericalScale29;
            this.graphAxis65.Style.Visible = false;
            // 
            // graphAxis66
            // 
            this.graphAxis66.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis66.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis66.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis66.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis66.MinorGridLineStyle.Visible = false;
            this.graphAxis66.Name = "GraphAxis1";
            categoryScale16.SpacingSlotCount = 0D;
            this.graphAxis66.Scale = categoryScale16;
            this.graphAxis66.Style.Visible = false;
            // 
            // graphAxis67
            // 
            this.graphAxis67.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis67.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis67.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis67.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis67.MinorGridLineStyle.Visible = false;
            this.graphAxis67.Name = "graphAxis20";
            this.graphAxis67.Scale = categoryScale17;
            // 
            // graphAxis68
            // 
            this.graphAxis68.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis68.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis68.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis68.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis68.MinorGridLineStyle.Visible = false;
            this.graphAxis68.Name = "graphAxis19";
            this.graphAxis68.Scale = numericalScale30;
            this.graphAxis68.Style.Font.Name = "Century Gothic";
            this.graphAxis68.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.graphAxis68.Title = "Minuten";
            // 
            // graphAxis6
            // 
            this.graphAxis6.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis6.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis6.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis6.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis6.MinorGridLineStyle.Visible = false;
            this.graphAxis6.Name = "graphAxis6";
            this.graphAxis6.Scale = categoryScale18;
            // 
            // graphAxis4
            // 
            this.graphAxis4.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis4.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis4.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis4.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis4.MinorGridLineStyle.Visible = false;
            this.graphAxis4.Name = "graphAxis4";
            this.graphAxis4.Scale = numericalScale31;
            // 
            // cartesianCoordinateSystem1
            // 
            cartesianCoordinateSystem1.Name = "cartesianCoordinateSystem1";
            cartesianCoordinateSystem1.XAxis = this.graphAxis6;
            cartesianCoordinateSystem1.YAxis = this.graphAxis4;
            // 
            // barSeries1
            // 
            this.barSeries1.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked;
            graphGroup6.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            graphGroup6.Name = "periodGroup";
            this.barSeries1.CategoryGroup = graphGroup6;
            this.barSeries1.CoordinateSystem = cartesianCoordinateSystem1;
            this.barSeries1.DataPointLabel = "= (Fields.Value)";
            this.barSeries1.DataPointLabelStyle.Visible = false;
            this.barSeries1.DataPointStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.barSeries1.DataPointStyle.Visible = true;
            this.barSeries1.LegendItem.Style.Visible = false;
            this.barSeries1.LegendItem.Value = "= Fields.Period";
            this.barSeries1.Name = "barSeries1";
            graphGroup7.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            graphGroup7.Name = "periodGroup1";
            graphGroup7.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Period", Telerik.Reporting.SortDirection.Asc));
            this.barSeries1.SeriesGroup = graphGroup7;
            this.barSeries1.Y = "= (Fields.Value)";
            //
            // Telerik.Reporting.Table tblContactChannelWiseAnswer
            // 
            this.tblContactChannelWiseAnswer.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(12.475568771362305D)));
            this.tblContactChannelWiseAnswer.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.220630645751953D)));
            this.tblContactChannelWiseAnswer.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.640416383743286D)));
            this.tblContactChannelWiseAnswer.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.8326413035392761D)));
            this.tblContactChannelWiseAnswer.Body.SetCellContent(0, 0, this.textBox190);
            this.tblContactChannelWiseAnswer.Body.SetCellContent(0, 1, this.textBox196);
            this.tblContactChannelWiseAnswer.Body.SetCellContent(0, 2, this.textBox198);
            tableGroup1.ReportItem = this.textBox199;
            tableGroup2.Name = "group3";
            tableGroup2.ReportItem = this.textBox200;
            tableGroup3.Name = "group13";
            tableGroup3.ReportItem = this.textBox201;
            this.tblContactChannelWiseAnswer.ColumnGroups.Add(tableGroup1);
            this.tblContactChannelWiseAnswer.ColumnGroups.Add(tableGroup2);
            this.tblContactChannelWiseAnswer.ColumnGroups.Add(tableGroup3);
            this.tblContactChannelWiseAnswer.ColumnHeadersPrintOnEveryPage = true;
            this.tblContactChannelWiseAnswer.DataSource = null;
            this.tblContactChannelWiseAnswer.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox190,
            this.textBox196,
            this.textBox198,
            this.textBox199,
            this.textBox200,
            this.textBox201});
            this.tblContactChannelWiseAnswer.KeepTogether = false;
            this.tblContactChannelWiseAnswer.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.0634043961763382D), Telerik.Reporting.Drawing.Unit.Cm(17.36117172241211D));
            this.tblContactChannelWiseAnswer.Name = "tblContactChannelWiseAnswer";
            this.tblContactChannelWiseAnswer.NoDataMessage = "";
            this.tblContactChannelWiseAnswer.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Double;
            this.tblContactChannelWiseAnswer.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblContactChannelWiseAnswer.NoDataStyle.Font.Name = "Century Gothic";
            this.tblContactChannelWiseAnswer.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblContactChannelWiseAnswer.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblContactChannelWiseAnswer.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            tableGroup4.Name = "group1";
            tableGroup5.ChildGroups.Add(tableGroup4);
            tableGroup5.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup5.Name = "Detail";
            this.tblContactChannelWiseAnswer.RowGroups.Add(tableGroup5);
            this.tblContactChannelWiseAnswer.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.33661651611328D), Telerik.Reporting.Drawing.Unit.Cm(1.762100338935852D));
            this.tblContactChannelWiseAnswer.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblContactChannelWiseAnswer.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblContactChannelWiseAnswer.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Double;
            this.tblContactChannelWiseAnswer.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblContactChannelWiseAnswer.Style.Font.Name = "Century Gothic";
            this.tblContactChannelWiseAnswer.StyleName = "Normal.TableNormal";
            // 
            // textBox190
            // 
            formattingRule7.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsChannel", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule7.Style.Font.Bold = true;
            formattingRule8.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsChannel", Telerik.Reporting.FilterOperator.Equal, "False"));
            formattingRule8.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsLocation", Telerik.Reporting.FilterOperator.Equal, "False"));
            formattingRule8.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(1D);
            this.textBox190.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule7,
            formattingRule8});
            this.textBox190.KeepTogether = false;
            this.textBox190.Name = "textBox190";
            this.textBox190.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(12.475570678710938D), Telerik.Reporting.Drawing.Unit.Cm(0.8326413035392761D));
            this.textBox190.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox190.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox190.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Double;
            this.textBox190.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox190.Style.Font.Name = "Century Gothic";
            this.textBox190.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox190.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox190.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox190.StyleName = "Normal.TableBody";
            this.textBox190.Value = "= Fields.ChannelAnswer";
            // 
            // textBox196
            // 
            formattingRule9.Filters.Add(new Telerik.Reporting.Filter("= Fields.IsChannel", Telerik.Reporting.FilterOperator.Equal, "true"));
            formattingRule9.Style.Font.Bold = true;
            this.textBox196.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule9});
            this.textBox196.KeepTogether = false;
            this.textBox196.Name = "textBox196";
            this.textBox196.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.2206313610076904D), Telerik.Reporting.Drawing.Unit.Cm(0.8326413035392761D));
            this.textBox196.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox196.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox196.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Double;
            this.textBox196.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox196.Style.Font.Name = "Century Gothic";
            this.textBox196.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox196.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox196.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox196.StyleName = "Normal.TableBody";
            this.textBox196.Value = "= Fields.Total";
            // 
            // textBox198
            // 
            formattingRule10.Filters.Add(new Telerik.Reporting.Filter("= Fields.IsChannel", Telerik.Reporting.FilterOperator.Equal, "true"));
            formattingRule10.Style.Font.Bold = true;
            this.textBox198.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule10});
            this.textBox198.Format = "{0:0.00}";
            this.textBox198.KeepTogether = false;
            this.textBox198.Name = "textBox198";
            this.textBox198.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.640416383743286D), Telerik.Reporting.Drawing.Unit.Cm(0.8326413035392761D));
            this.textBox198.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox198.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox198.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Double;
            this.textBox198.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox198.Style.Font.Name = "Century Gothic";
            this.textBox198.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox198.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox198.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox198.StyleName = "Normal.TableBody";
            this.textBox198.Value = "= Fields.Percentage";
            // 
            // textBox199
            // 
            this.textBox199.Name = "textBox199";
            this.textBox199.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(12.475570678710938D), Telerik.Reporting.Drawing.Unit.Cm(0.9294590353965759D));
            this.textBox199.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox199.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox199.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox199.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Double;
            this.textBox199.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox199.Style.Font.Name = "Century Gothic";
            this.textBox199.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox199.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox199.StyleName = "Normal.TableHeader";
            this.textBox199.Value = "Channel / Answer";
            // 
            // textBox200
            // 
            this.textBox200.Name = "textBox200";
            this.textBox200.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.2206313610076904D), Telerik.Reporting.Drawing.Unit.Cm(0.9294590353965759D));
            this.textBox200.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox200.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox200.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox200.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Double;
            this.textBox200.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox200.Style.Font.Name = "Century Gothic";
            this.textBox200.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox200.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox200.StyleName = "Normal.TableHeader";
            this.textBox200.Value = "Total";
            // 
            // textBox201
            // 
            this.textBox201.Name = "textBox201";
            this.textBox201.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.640416383743286D), Telerik.Reporting.Drawing.Unit.Cm(0.9294590353965759D));
            this.textBox201.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox201.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox201.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox201.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Double;
            this.textBox201.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox201.Style.Font.Name = "Century Gothic";
            this.textBox201.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox201.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox201.StyleName = "Normal.TableHeader";
            this.textBox201.Value = "Percentage";
            // 
            // txtContactChannelAnswerRelationDescription
            // 
            this.txtContactChannelAnswerRelationDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.0634043961763382D), Telerik.Reporting.Drawing.Unit.Cm(15.583172798156738D));
            this.txtContactChannelAnswerRelationDescription.Name = "txtContactChannelAnswerRelationDescription";
            this.txtContactChannelAnswerRelationDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtContactChannelAnswerRelationDescription.Style.Font.Name = "Century Gothic";
            this.txtContactChannelAnswerRelationDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtContactChannelAnswerRelationDescription.Value = "Contact channel - answer relation description";
            // 
            // shape25
            // 
            this.shape25.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.0634043961763382D), Telerik.Reporting.Drawing.Unit.Cm(15.308005332946777D));
            this.shape25.Name = "shape25";
            this.shape25.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape25.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape25.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape25.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // htmlTextBox1
            // 
            this.htmlTextBox1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.0634043961763382D), Telerik.Reporting.Drawing.Unit.Cm(16.599172592163086D));
            this.htmlTextBox1.Name = "htmlTextBox1";
            this.htmlTextBox1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(0.5080015659332275D));
            this.htmlTextBox1.Style.Font.Name = "Century Gothic";
            this.htmlTextBox1.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            this.htmlTextBox1.Value = resources.GetString("htmlTextBox1.Value");
            // 
            // txtContactChannelAnswerRelationTitle
            // 
            this.txtContactChannelAnswerRelationTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.02496236190199852D), Telerik.Reporting.Drawing.Unit.Inch(5.8267741203308105D));
            this.txtContactChannelAnswerRelationTitle.Name = "txtContactChannelAnswerRelationTitle";
            this.txtContactChannelAnswerRelationTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtContactChannelAnswerRelationTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtContactChannelAnswerRelationTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtContactChannelAnswerRelationTitle.Style.Font.Strikeout = false;
            this.txtContactChannelAnswerRelationTitle.Style.Font.Underline = false;
            this.txtContactChannelAnswerRelationTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtContactChannelAnswerRelationTitle.Value = "Contact channel - answer relation";
            this.DataSource = null;
                        this.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.header,
            this.detail,
            this.footer});
            this.Name = "Dashboard";
            this.PageSettings.Landscape = true;
            this.PageSettings.Margins = new Telerik.Reporting.Drawing.MarginsU(Telerik.Reporting.Drawing.Unit.Cm(0.5D), Telerik.Reporting.Drawing.Unit.Cm(0.5D), Telerik.Reporting.Drawing.Unit.Cm(1D), Telerik.Reporting.Drawing.Unit.Cm(1D));
            this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            reportParameter1.Name = "StartDate";
            reportParameter1.Type = Telerik.Reporting.ReportParameterType.DateTime;
            reportParameter1.Value = "01/01/2011";
            reportParameter2.Name = "EndDate";
            reportParameter2.Type = Telerik.Reporting.ReportParameterType.DateTime;
            reportParameter2.Value = "12/31/2011";
            reportParameter3.Name = "Title";
            reportParameter3.Value = "Jaarrapport 2011";
            reportParameter4.Name = "Department";
            reportParameter5.Name = "ReportSettings";
            reportParameter6.Name = "IncludeWeekend";
            reportParameter6.Type = Telerik.Reporting.ReportParameterType.Boolean;
            reportParameter6.Value = "false";
            reportParameter7.Name = "Role";
            reportParameter7.Value = "";
            reportParameter8.Name = "LocalGroup";
            reportParameter8.Value = "";
            this.ReportParameters.Add(reportParameter1);
            this.ReportParameters.Add(reportParameter2);
            this.ReportParameters.Add(reportParameter3);
            this.ReportParameters.Add(reportParameter4);
            this.ReportParameters.Add(reportParameter5);
            this.ReportParameters.Add(reportParameter6);
            this.ReportParameters.Add(reportParameter7);
            this.ReportParameters.Add(reportParameter8);
            this.Style.BackgroundColor = System.Drawing.Color.White;
            this.Style.Font.Name = "Segoe UI Semibold";
            styleRule7.Selectors.AddRange(new Telerik.Reporting.Drawing.ISelector[] {
            new Telerik.Reporting.Drawing.StyleSelector(typeof(Telerik.Reporting.Table), "Normal.TableNormal")});
            styleRule7.Style.BorderColor.Default = System.Drawing.Color.Black;
            styleRule7.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            styleRule7.Style.BorderWidth.Default = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            styleRule7.Style.Color = System.Drawing.Color.Black;
            styleRule7.Style.Font.Name = "Tahoma";
            styleRule7.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            descendantSelector1.Selectors.AddRange(new Telerik.Reporting.Drawing.ISelector[] {
            new Telerik.Reporting.Drawing.TypeSelector(typeof(Telerik.Reporting.Table)),
            new Telerik.Reporting.Drawing.StyleSelector(typeof(Telerik.Reporting.ReportItem), "Normal.TableHeader")});
            styleRule8.Selectors.AddRange(new Telerik.Reporting.Drawing.ISelector[] {
            descendantSelector1});
            styleRule8.Style.BorderColor.Default = System.Drawing.Color.Black;
            styleRule8.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            styleRule8.Style.BorderWidth.Default = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            styleRule8.Style.Font.Name = "Tahoma";
            styleRule8.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            styleRule8.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            descendantSelector2.Selectors.AddRange(new Telerik.Reporting.Drawing.ISelector[] {
            new Telerik.Reporting.Drawing.TypeSelector(typeof(Telerik.Reporting.Table)),
            new Telerik.Reporting.Drawing.StyleSelector(typeof(Telerik.Reporting.ReportItem), "Normal.TableBody")});
            styleRule9.Selectors.AddRange(new Telerik.Reporting.Drawing.ISelector[] {
            descendantSelector2});
            styleRule9.Style.BorderColor.Default = System.Drawing.Color.Black;
            styleRule9.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            styleRule9.Style.BorderWidth.Default = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            styleRule9.Style.Font.Name = "Tahoma";
            styleRule9.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            styleRule10.Selectors.AddRange(new Telerik.Reporting.Drawing.ISelector[] {
            new Telerik.Reporting.Drawing.StyleSelector(typeof(Telerik.Reporting.Table), "Office.TableNormal")});
            styleRule10.Style.BorderColor.Default = System.Drawing.Color.Black;
            styleRule10.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            styleRule10.Style.BorderWidth.Default = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            styleRule10.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(34)))), ((int)(((byte)(77)))));
            styleRule10.Style.Font.Name = "Calibri";
            styleRule10.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            descendantSelector3.Selectors.AddRange(new Telerik.Reporting.Drawing.ISelector[] {
            new Telerik.Reporting.Drawing.TypeSelector(typeof(Telerik.Reporting.Table)),
            new Telerik.Reporting.Drawing.StyleSelector(typeof(Telerik.Reporting.ReportItem), "Office.TableHeader")});
            styleRule11.Selectors.AddRange(new Telerik.Reporting.Drawing.ISelector[] {
            descendantSelector3});
            styleRule11.Style.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(167)))), ((int)(((byte)(227)))));
            styleRule11.Style.BorderColor.Default = System.Drawing.Color.Black;
            styleRule11.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            styleRule11.Style.BorderWidth.Default = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            styleRule11.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(34)))), ((int)(((byte)(77)))));
            styleRule11.Style.Font.Name = "Calibri";
            styleRule11.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            styleRule11.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            descendantSelector4.Selectors.AddRange(new Telerik.Reporting.Drawing.ISelector[] {
            new Telerik.Reporting.Drawing.TypeSelector(typeof(Telerik.Reporting.Table)),
            new Telerik.Reporting.Drawing.StyleSelector(typeof(Telerik.Reporting.ReportItem), "Office.TableBody")});
            styleRule12.Selectors.AddRange(new Telerik.Reporting.Drawing.ISelector[] {
            descendantSelector4});
            styleRule12.Style.BorderColor.Default = System.Drawing.Color.Black;
            styleRule12.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            styleRule12.Style.BorderWidth.Default = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            styleRule12.Style.Font.Name = "Calibri";
            styleRule12.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.StyleSheet.AddRange(new Telerik.Reporting.Drawing.StyleRule[] {
            styleRule7,
            styleRule8,
            styleRule9,
            styleRule10,
            styleRule11,
            styleRule12});
            this.UnitOfMeasure = Telerik.Reporting.Drawing.UnitType.Cm;
            this.Width = Telerik.Reporting.Drawing.Unit.Cm(21.071083068847656D);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
    }
}
