namespace Dorneno.Kcs.Reports.Native
{
    using Telerik.Reporting;
    using Telerik.Reporting.Drawing;

    public partial class GeneralMonthlyReport : Telerik.Reporting.Report
    {
        #region Designer generated code

        /// <summary>
        /// Required method for telerik Reporting designer support
        /// - do not modify
        /// (the contents of this method can be generated using the telerik Reporting designer)
        /// </summary>
        private void InitializeComponentPart11()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralMonthlyReport));
            Telerik.Reporting.Drawing.FormattingRule formattingRule2 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule3 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.TableGroup tableGroup7 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup8 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup9 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup10 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.GraphGroup graphGroup3 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphTitle graphTitle6 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.NumericalScale numericalScale5 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale13 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.GraphGroup graphGroup4 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.TableGroup tableGroup11 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup12 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup13 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup14 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup15 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup16 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup17 = new Telerik.Reporting.TableGroup();
            ((Telerik.Reporting.ReportItemBase)(this.textBox85)).Style.Font.Name = "Century Gothic";
            ((Telerik.Reporting.ReportItemBase)(this.textBox85)).Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            ((Telerik.Reporting.ReportItemBase)(this.textBox85)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            ((Telerik.Reporting.ReportItemBase)(this.textBox85)).Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            ((Telerik.Reporting.ReportItemBase)(this.textBox85)).StyleName = "Normal.TableBody";
            this.textBox85.Value = "= Fields.ChannelAnswer";
            formattingRule2.Filters.Add(new Telerik.Reporting.Filter("= Fields.IsChannel", Telerik.Reporting.FilterOperator.Equal, "true"));
            formattingRule2.Style.Font.Bold = true;
            ((Telerik.Reporting.ReportItemBase)(this.textBox88)).ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                            formattingRule2});
            this.textBox88.KeepTogether = false;
            ((Telerik.Reporting.ReportItemBase)(this.textBox88)).Name = "textBox88";
            ((Telerik.Reporting.ReportItem)(this.textBox88)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.8237552642822266D), Telerik.Reporting.Drawing.Unit.Cm(0.8326413035392761D));
            ((Telerik.Reporting.ReportItemBase)(this.textBox88)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            ((Telerik.Reporting.ReportItemBase)(this.textBox88)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
            ((Telerik.Reporting.ReportItemBase)(this.textBox88)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            ((Telerik.Reporting.ReportItemBase)(this.textBox88)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            ((Telerik.Reporting.ReportItemBase)(this.textBox88)).Style.Font.Name = "Century Gothic";
            ((Telerik.Reporting.ReportItemBase)(this.textBox88)).Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            ((Telerik.Reporting.ReportItemBase)(this.textBox88)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            ((Telerik.Reporting.ReportItemBase)(this.textBox88)).Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            ((Telerik.Reporting.ReportItemBase)(this.textBox88)).StyleName = "Normal.TableBody";
            this.textBox88.Value = "= Fields.Total";
            formattingRule3.Filters.Add(new Telerik.Reporting.Filter("= Fields.IsChannel", Telerik.Reporting.FilterOperator.Equal, "true"));
            formattingRule3.Style.Font.Bold = true;
            ((Telerik.Reporting.ReportItemBase)(this.textBox333)).ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                            formattingRule3});
            ((Telerik.Reporting.TextItemBase)(this.textBox333)).Format = "{0:0.00}";
            this.textBox333.KeepTogether = false;
            ((Telerik.Reporting.ReportItemBase)(this.textBox333)).Name = "textBox333";
            ((Telerik.Reporting.ReportItem)(this.textBox333)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.3758320808410645D), Telerik.Reporting.Drawing.Unit.Cm(0.8326413035392761D));
            ((Telerik.Reporting.ReportItemBase)(this.textBox333)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            ((Telerik.Reporting.ReportItemBase)(this.textBox333)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
            ((Telerik.Reporting.ReportItemBase)(this.textBox333)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            ((Telerik.Reporting.ReportItemBase)(this.textBox333)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            ((Telerik.Reporting.ReportItemBase)(this.textBox333)).Style.Font.Name = "Century Gothic";
            ((Telerik.Reporting.ReportItemBase)(this.textBox333)).Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            ((Telerik.Reporting.ReportItemBase)(this.textBox333)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            ((Telerik.Reporting.ReportItemBase)(this.textBox333)).Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            ((Telerik.Reporting.ReportItemBase)(this.textBox333)).StyleName = "Normal.TableBody";
            this.textBox333.Value = "= Fields.Percentage";
            ((Telerik.Reporting.ReportItem)(this.txtContactPerChannelAnswerDescription)).Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.04253293201327324D), Telerik.Reporting.Drawing.Unit.Cm(14.383204460144043D));
            ((Telerik.Reporting.ReportItemBase)(this.txtContactPerChannelAnswerDescription)).Name = "txtContactPerChannelAnswerDescription";
            ((Telerik.Reporting.ReportItem)(this.txtContactPerChannelAnswerDescription)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            ((Telerik.Reporting.ReportItemBase)(this.txtContactPerChannelAnswerDescription)).Style.Font.Name = "Century Gothic";
            ((Telerik.Reporting.ReportItemBase)(this.txtContactPerChannelAnswerDescription)).Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtContactPerChannelAnswerDescription.Value = "Contact channel - answer relation description";
            ((Telerik.Reporting.ReportItem)(this.shape37)).Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.04253293201327324D), Telerik.Reporting.Drawing.Unit.Cm(14.108037948608398D));
            ((Telerik.Reporting.ReportItemBase)(this.shape37)).Name = "shape37";
            this.shape37.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            ((Telerik.Reporting.ReportItem)(this.shape37)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            ((Telerik.Reporting.ReportItemBase)(this.shape37)).Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            ((Telerik.Reporting.ReportItemBase)(this.shape37)).Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            ((Telerik.Reporting.ReportItem)(this.txtTotalChannelContactAnswer)).Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.04253293201327324D), Telerik.Reporting.Drawing.Unit.Cm(15.39920425415039D));
            ((Telerik.Reporting.ReportItemBase)(this.txtTotalChannelContactAnswer)).Name = "txtTotalChannelContactAnswer";
            ((Telerik.Reporting.ReportItem)(this.txtTotalChannelContactAnswer)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(0.5080015659332275D));
            ((Telerik.Reporting.ReportItemBase)(this.txtTotalChannelContactAnswer)).Style.Font.Name = "Century Gothic";
            ((Telerik.Reporting.ReportItemBase)(this.txtTotalChannelContactAnswer)).Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtTotalChannelContactAnswer.Value = resources.GetString("txtTotalChannelContactAnswer.Value");
            ((Telerik.Reporting.ReportItemBase)(this.panelCallbackNotes)).Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                            this.txtCallbackNotesDescription,
                            this.txtCallbackNotesTitle,
                            this.shape7,
                            this.txtTotalCallbackNotesCreated,
                            this.tblCreatedCallbackNotes,
                            this.grphTasksStatusCount});
            ((Telerik.Reporting.ReportItem)(this.panelCallbackNotes)).Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.010416666977107525D), Telerik.Reporting.Drawing.Unit.Inch(62.24409484863281D));
            ((Telerik.Reporting.ReportItemBase)(this.panelCallbackNotes)).Name = "panelCallbackNotes";
            ((Telerik.Reporting.ReportItem)(this.panelCallbackNotes)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(8.381155014038086D));
            ((Telerik.Reporting.ReportItem)(this.txtCallbackNotesDescription)).Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(0.9789583086967468D));
            ((Telerik.Reporting.ReportItemBase)(this.txtCallbackNotesDescription)).Name = "txtCallbackNotesDescription";
            ((Telerik.Reporting.ReportItem)(this.txtCallbackNotesDescription)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            ((Telerik.Reporting.ReportItemBase)(this.txtCallbackNotesDescription)).Style.Font.Name = "Century Gothic";
            ((Telerik.Reporting.ReportItemBase)(this.txtCallbackNotesDescription)).Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtCallbackNotesDescription.Value = resources.GetString("txtCallbackNotesDescription.Value");
            ((Telerik.Reporting.ReportItem)(this.txtCallbackNotesTitle)).Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.0833333358168602D));
            ((Telerik.Reporting.ReportItemBase)(this.txtCallbackNotesTitle)).Name = "txtCallbackNotesTitle";
            ((Telerik.Reporting.ReportItem)(this.txtCallbackNotesTitle)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            ((Telerik.Reporting.ReportItemBase)(this.txtCallbackNotesTitle)).Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            ((Telerik.Reporting.ReportItemBase)(this.txtCallbackNotesTitle)).Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            ((Telerik.Reporting.ReportItemBase)(this.txtCallbackNotesTitle)).Style.Font.Strikeout = false;
            ((Telerik.Reporting.ReportItemBase)(this.txtCallbackNotesTitle)).Style.Font.Underline = false;
            ((Telerik.Reporting.ReportItemBase)(this.txtCallbackNotesTitle)).Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtCallbackNotesTitle.Value = "Callback notes";
            ((Telerik.Reporting.ReportItem)(this.shape7)).Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7619996666908264D));
            ((Telerik.Reporting.ReportItemBase)(this.shape7)).Name = "shape7";
            this.shape7.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            ((Telerik.Reporting.ReportItem)(this.shape7)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            ((Telerik.Reporting.ReportItemBase)(this.shape7)).Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            ((Telerik.Reporting.ReportItemBase)(this.shape7)).Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            ((Telerik.Reporting.ReportItem)(this.txtTotalCallbackNotesCreated)).Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(4.064008712768555D));
            ((Telerik.Reporting.ReportItemBase)(this.txtTotalCallbackNotesCreated)).Name = "txtTotalCallbackNotesCreated";
            ((Telerik.Reporting.ReportItem)(this.txtTotalCallbackNotesCreated)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(9.159875869750977D), Telerik.Reporting.Drawing.Unit.Cm(0.5080015659332275D));
            ((Telerik.Reporting.ReportItemBase)(this.txtTotalCallbackNotesCreated)).Style.Font.Name = "Century Gothic";
            ((Telerik.Reporting.ReportItemBase)(this.txtTotalCallbackNotesCreated)).Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            this.txtTotalCallbackNotesCreated.Value = resources.GetString("txtTotalCallbackNotesCreated.Value");
            ((Telerik.Reporting.ReportItemBase)(this.tblCreatedCallbackNotes)).Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.CallbackNotePerWeek"));
            this.tblCreatedCallbackNotes.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.224388837814331D)));
            this.tblCreatedCallbackNotes.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.224388837814331D)));
            this.tblCreatedCallbackNotes.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.224388837814331D)));
            this.tblCreatedCallbackNotes.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.7619994878768921D)));
            this.tblCreatedCallbackNotes.Body.SetCellContent(0, 0, this.textBox53);
            this.tblCreatedCallbackNotes.Body.SetCellContent(0, 1, this.textBox54);
            this.tblCreatedCallbackNotes.Body.SetCellContent(0, 2, this.textBox55);
            tableGroup7.ReportItem = this.textBox50;
            tableGroup8.ReportItem = this.textBox51;
            tableGroup9.ReportItem = this.textBox52;
            this.tblCreatedCallbackNotes.ColumnGroups.Add(tableGroup7);
            this.tblCreatedCallbackNotes.ColumnGroups.Add(tableGroup8);
            this.tblCreatedCallbackNotes.ColumnGroups.Add(tableGroup9);
            this.tblCreatedCallbackNotes.DataSource = null;
            ((Telerik.Reporting.ReportItemBase)(this.tblCreatedCallbackNotes)).Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                            this.textBox53,
                            this.textBox54,
                            this.textBox55,
                            this.textBox50,
                            this.textBox51,
                            this.textBox52});
            ((Telerik.Reporting.ReportItem)(this.tblCreatedCallbackNotes)).Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2539999485015869D), Telerik.Reporting.Drawing.Unit.Cm(2.312662363052368D));
            ((Telerik.Reporting.ReportItemBase)(this.tblCreatedCallbackNotes)).Name = "tblCreatedCallbackNotes";
            tableGroup10.Groupings.Add(new Telerik.Reporting.Grouping(null));
            ((Telerik.Reporting.GroupBase)(tableGroup10)).Name = "Detail";
            this.tblCreatedCallbackNotes.RowGroups.Add(tableGroup10);
            ((Telerik.Reporting.ReportItem)(this.tblCreatedCallbackNotes)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(9.673166275024414D), Telerik.Reporting.Drawing.Unit.Cm(1.5239989757537842D));
            ((Telerik.Reporting.ReportItemBase)(this.tblCreatedCallbackNotes)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            ((Telerik.Reporting.ReportItemBase)(this.tblCreatedCallbackNotes)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
            ((Telerik.Reporting.ReportItemBase)(this.tblCreatedCallbackNotes)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            ((Telerik.Reporting.ReportItemBase)(this.tblCreatedCallbackNotes)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            ((Telerik.Reporting.ReportItemBase)(this.tblCreatedCallbackNotes)).Style.Font.Name = "Century Gothic";
            ((Telerik.Reporting.ReportItemBase)(this.tblCreatedCallbackNotes)).StyleName = "Normal.TableNormal";
            this.textBox53.KeepTogether = false;
            ((Telerik.Reporting.ReportItemBase)(this.textBox53)).Name = "textBox53";
            ((Telerik.Reporting.ReportItem)(this.textBox53)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.224388837814331D), Telerik.Reporting.Drawing.Unit.Cm(0.7619994878768921D));
            ((Telerik.Reporting.ReportItemBase)(this.textBox53)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            ((Telerik.Reporting.ReportItemBase)(this.textBox53)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
            ((Telerik.Reporting.ReportItemBase)(this.textBox53)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            ((Telerik.Reporting.ReportItemBase)(this.textBox53)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            ((Telerik.Reporting.ReportItemBase)(this.textBox53)).Style.Font.Name = "Century Gothic";
            ((Telerik.Reporting.ReportItemBase)(this.textBox53)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            ((Telerik.Reporting.ReportItemBase)(this.textBox53)).Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            ((Telerik.Reporting.ReportItemBase)(this.textBox53)).StyleName = "Normal.TableBody";
            this.textBox53.Value = "= Fields.Period";
            this.textBox54.KeepTogether = false;
            ((Telerik.Reporting.ReportItemBase)(this.textBox54)).Name = "textBox54";
            ((Telerik.Reporting.ReportItem)(this.textBox54)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.224388837814331D), Telerik.Reporting.Drawing.Unit.Cm(0.7619994878768921D));
            ((Telerik.Reporting.ReportItemBase)(this.textBox54)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            ((Telerik.Reporting.ReportItemBase)(this.textBox54)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
            ((Telerik.Reporting.ReportItemBase)(this.textBox54)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            ((Telerik.Reporting.ReportItemBase)(this.textBox54)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            ((Telerik.Reporting.ReportItemBase)(this.textBox54)).Style.Font.Name = "Century Gothic";
            ((Telerik.Reporting.ReportItemBase)(this.textBox54)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            ((Telerik.Reporting.ReportItemBase)(this.textBox54)).Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            ((Telerik.Reporting.ReportItemBase)(this.textBox54)).StyleName = "Normal.TableBody";
            this.textBox54.Value = "= Fields.Total";
            ((Telerik.Reporting.TextItemBase)(this.textBox55)).Format = "{0:0.00}";
            this.textBox55.KeepTogether = false;
            ((Telerik.Reporting.ReportItemBase)(this.textBox55)).Name = "textBox55";
            ((Telerik.Reporting.ReportItem)(this.textBox55)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.224388837814331D), Telerik.Reporting.Drawing.Unit.Cm(0.7619994878768921D));
            ((Telerik.Reporting.ReportItemBase)(this.textBox55)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            ((Telerik.Reporting.ReportItemBase)(this.textBox55)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
            ((Telerik.Reporting.ReportItemBase)(this.textBox55)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            ((Telerik.Reporting.ReportItemBase)(this.textBox55)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            ((Telerik.Reporting.ReportItemBase)(this.textBox55)).Style.Font.Name = "Century Gothic";
            ((Telerik.Reporting.ReportItemBase)(this.textBox55)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            ((Telerik.Reporting.ReportItemBase)(this.textBox55)).Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            ((Telerik.Reporting.ReportItemBase)(this.textBox55)).StyleName = "Normal.TableBody";
            this.textBox55.Value = "= Fields.Percentage";
            ((Telerik.Reporting.ReportItemBase)(this.grphTasksStatusCount)).Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.CallbackNoteStatusCounts"));
            ((Telerik.Reporting.GroupBase)(graphGroup3)).Name = "ctgGrpTasksStatus";
            this.grphTasksStatusCount.CategoryGroups.Add(graphGroup3);
            this.grphTasksStatusCount.CoordinateSystems.Add(this.polarCoordinateSystem6);
            this.grphTasksStatusCount.DataSource = null;
            this.grphTasksStatusCount.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphTasksStatusCount.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            ((Telerik.Reporting.ReportItem)(this.grphTasksStatusCount)).Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(10.413999557495117D), Telerik.Reporting.Drawing.Unit.Cm(2.032001256942749D));
            ((Telerik.Reporting.ReportItemBase)(this.grphTasksStatusCount)).Name = "grphTasksStatusCount";
            this.grphTasksStatusCount.NoDataMessage = "";
            this.grphTasksStatusCount.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.grphTasksStatusCount.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphTasksStatusCount.NoDataStyle.Font.Name = "Century Gothic";
            this.grphTasksStatusCount.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphTasksStatusCount.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphTasksStatusCount.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphTasksStatusCount.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphTasksStatusCount.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphTasksStatusCount.Series.Add(this.barSeries8);
            this.grphTasksStatusCount.SeriesGroups.Add(graphGroup4);
            ((Telerik.Reporting.ReportItem)(this.grphTasksStatusCount)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(8.874127388000488D), Telerik.Reporting.Drawing.Unit.Cm(5.587998390197754D));
            ((Telerik.Reporting.ReportItemBase)(this.grphTasksStatusCount)).Style.Font.Name = "Century Gothic";
            ((Telerik.Reporting.ReportItemBase)(this.grphTasksStatusCount)).Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            ((Telerik.Reporting.ReportItemBase)(this.grphTasksStatusCount)).Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            ((Telerik.Reporting.ReportItemBase)(this.grphTasksStatusCount)).Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            ((Telerik.Reporting.ReportItemBase)(this.grphTasksStatusCount)).Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            ((Telerik.Reporting.ReportItemBase)(this.grphTasksStatusCount)).Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            graphTitle6.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphTitle6.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle6.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle6.Style.Visible = false;
            graphTitle6.Text = "graph1";
            this.grphTasksStatusCount.Titles.Add(graphTitle6);
            this.polarCoordinateSystem6.AngularAxis = this.graphAxis52;
            this.polarCoordinateSystem6.Name = "polarCoordinateSystem6";
            this.polarCoordinateSystem6.RadialAxis = this.graphAxis51;
            this.graphAxis52.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis52.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis52.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis52.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis52.MinorGridLineStyle.Visible = false;
            this.graphAxis52.Name = "GraphAxis2";
            this.graphAxis52.Scale = numericalScale5;
            this.graphAxis52.Style.Visible = false;
            this.graphAxis51.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis51.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis51.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis51.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis51.MinorGridLineStyle.Visible = false;
            this.graphAxis51.Name = "GraphAxis1";
            categoryScale13.SpacingSlotCount = 0D;
            this.graphAxis51.Scale = categoryScale13;
            this.graphAxis51.Style.Visible = false;
            this.barSeries8.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked100;
            this.barSeries8.CategoryGroup = graphGroup3;
            this.barSeries8.CoordinateSystem = this.polarCoordinateSystem6;
            this.barSeries8.DataPointLabel = "= Fields.Total";
            this.barSeries8.LegendItem.Value = "= Fields.Value";
            ((Telerik.Reporting.GroupBase)(graphGroup4)).Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Value"));
            ((Telerik.Reporting.GroupBase)(graphGroup4)).Name = "srsGrpTaskStatus";
            this.barSeries8.SeriesGroup = graphGroup4;
            this.barSeries8.X = "= Fields.Total";
            ((Telerik.Reporting.ReportItemBase)(this.panelCallbackNotesAverageHandlingTime)).Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                            this.txtCallbackNotesAverageHandlingTimeDescription,
                            this.txtCallbackNotesAverageHandlingTimeTitle,
                            this.shape8,
                            this.tblCallbackNotesAverageHandlingTime});
            ((Telerik.Reporting.ReportItem)(this.panelCallbackNotesAverageHandlingTime)).Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(65.54383850097656D));
            ((Telerik.Reporting.ReportItemBase)(this.panelCallbackNotesAverageHandlingTime)).Name = "panelCallbackNotesAverageHandlingTime";
            ((Telerik.Reporting.ReportItem)(this.panelCallbackNotesAverageHandlingTime)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(5.080109119415283D));
            ((Telerik.Reporting.ReportItem)(this.txtCallbackNotesAverageHandlingTimeDescription)).Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(0.9789583086967468D));
            ((Telerik.Reporting.ReportItemBase)(this.txtCallbackNotesAverageHandlingTimeDescription)).Name = "txtCallbackNotesAverageHandlingTimeDescription";
            ((Telerik.Reporting.ReportItem)(this.txtCallbackNotesAverageHandlingTimeDescription)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(0.5450406670570374D));
            ((Telerik.Reporting.ReportItemBase)(this.txtCallbackNotesAverageHandlingTimeDescription)).Style.Font.Name = "Century Gothic";
            ((Telerik.Reporting.ReportItemBase)(this.txtCallbackNotesAverageHandlingTimeDescription)).Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtCallbackNotesAverageHandlingTimeDescription.Value = "<span style=\"font-size: 13px\"><span style=\"font-size: 9pt\"><p>De terugbelnotitie" +
                "s die in deze periode zijn afgehandeld, duurden van aanmaak tot afhandeling gemi" +
                "ddeld:</p></span></span>";
            ((Telerik.Reporting.ReportItem)(this.txtCallbackNotesAverageHandlingTimeTitle)).Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.0833333358168602D));
            ((Telerik.Reporting.ReportItemBase)(this.txtCallbackNotesAverageHandlingTimeTitle)).Name = "txtCallbackNotesAverageHandlingTimeTitle";
            ((Telerik.Reporting.ReportItem)(this.txtCallbackNotesAverageHandlingTimeTitle)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            ((Telerik.Reporting.ReportItemBase)(this.txtCallbackNotesAverageHandlingTimeTitle)).Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            ((Telerik.Reporting.ReportItemBase)(this.txtCallbackNotesAverageHandlingTimeTitle)).Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            ((Telerik.Reporting.ReportItemBase)(this.txtCallbackNotesAverageHandlingTimeTitle)).Style.Font.Strikeout = false;
            ((Telerik.Reporting.ReportItemBase)(this.txtCallbackNotesAverageHandlingTimeTitle)).Style.Font.Underline = false;
            ((Telerik.Reporting.ReportItemBase)(this.txtCallbackNotesAverageHandlingTimeTitle)).Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtCallbackNotesAverageHandlingTimeTitle.Value = "Callback notes average handling time";
            ((Telerik.Reporting.ReportItem)(this.shape8)).Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7619996666908264D));
            ((Telerik.Reporting.ReportItemBase)(this.shape8)).Name = "shape8";
            this.shape8.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            ((Telerik.Reporting.ReportItem)(this.shape8)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            ((Telerik.Reporting.ReportItemBase)(this.shape8)).Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            ((Telerik.Reporting.ReportItemBase)(this.shape8)).Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            ((Telerik.Reporting.ReportItemBase)(this.tblCallbackNotesAverageHandlingTime)).Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.CallbackNoteHandlingTime"));
            this.tblCallbackNotesAverageHandlingTime.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(5.24013614654541D)));
            this.tblCallbackNotesAverageHandlingTime.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(5.24013614654541D)));
            this.tblCallbackNotesAverageHandlingTime.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(5.24013614654541D)));
            this.tblCallbackNotesAverageHandlingTime.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.250314950942993D)));
            this.tblCallbackNotesAverageHandlingTime.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.8202095031738281D)));
            this.tblCallbackNotesAverageHandlingTime.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.4972917139530182D)));
            this.tblCallbackNotesAverageHandlingTime.Body.SetCellContent(0, 0, this.textBox63);
            this.tblCallbackNotesAverageHandlingTime.Body.SetCellContent(0, 1, this.textBox64);
            this.tblCallbackNotesAverageHandlingTime.Body.SetCellContent(0, 2, this.textBox65);
            this.tblCallbackNotesAverageHandlingTime.Body.SetCellContent(0, 3, this.textBox69);
            this.tblCallbackNotesAverageHandlingTime.Body.SetCellContent(1, 0, this.textBox93);
            this.tblCallbackNotesAverageHandlingTime.Body.SetCellContent(1, 1, this.txtCallbackNotesWithinTimePercentage);
            this.tblCallbackNotesAverageHandlingTime.Body.SetCellContent(1, 2, this.txtCallbackNotesOutsideTimePercentage);
            this.tblCallbackNotesAverageHandlingTime.Body.SetCellContent(1, 3, this.textBox97);
            tableGroup11.ReportItem = this.textBox66;
            tableGroup12.ReportItem = this.textBox67;
            tableGroup13.ReportItem = this.textBox68;
            ((Telerik.Reporting.GroupBase)(tableGroup14)).Name = "group4";
            tableGroup14.ReportItem = this.textBox62;
            this.tblCallbackNotesAverageHandlingTime.ColumnGroups.Add(tableGroup11);
            this.tblCallbackNotesAverageHandlingTime.ColumnGroups.Add(tableGroup12);
            this.tblCallbackNotesAverageHandlingTime.ColumnGroups.Add(tableGroup13);
            this.tblCallbackNotesAverageHandlingTime.ColumnGroups.Add(tableGroup14);
            ((Telerik.Reporting.ReportItemBase)(this.tblCallbackNotesAverageHandlingTime)).Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                            this.textBox63,
                            this.textBox64,
                            this.textBox65,
                            this.textBox69,
                            this.textBox93,
                            this.txtCallbackNotesWithinTimePercentage,
                            this.txtCallbackNotesOutsideTimePercentage,
                            this.textBox97,
                            this.textBox66,
                            this.textBox67,
                            this.textBox68,
                            this.textBox62});
            ((Telerik.Reporting.ReportItem)(this.tblCallbackNotesAverageHandlingTime)).Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2539999485015869D), Telerik.Reporting.Drawing.Unit.Cm(1.777998685836792D));
            ((Telerik.Reporting.ReportItemBase)(this.tblCallbackNotesAverageHandlingTime)).Name = "tblCallbackNotesAverageHandlingTime";
            ((Telerik.Reporting.GroupBase)(tableGroup16)).Name = "group6";
            ((Telerik.Reporting.GroupBase)(tableGroup17)).Name = "group7";
            tableGroup15.ChildGroups.Add(tableGroup16);
            tableGroup15.ChildGroups.Add(tableGroup17);
            tableGroup15.Groupings.Add(new Telerik.Reporting.Grouping(null));
            ((Telerik.Reporting.GroupBase)(tableGroup15)).Name = "Detail";
            this.tblCallbackNotesAverageHandlingTime.RowGroups.Add(tableGroup15);
            ((Telerik.Reporting.ReportItem)(this.tblCallbackNotesAverageHandlingTime)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(18.97072410583496D), Telerik.Reporting.Drawing.Unit.Cm(2.5875027179718018D));
            ((Telerik.Reporting.ReportItemBase)(this.tblCallbackNotesAverageHandlingTime)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            ((Telerik.Reporting.ReportItemBase)(this.tblCallbackNotesAverageHandlingTime)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
            ((Telerik.Reporting.ReportItemBase)(this.tblCallbackNotesAverageHandlingTime)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            ((Telerik.Reporting.ReportItemBase)(this.tblCallbackNotesAverageHandlingTime)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            ((Telerik.Reporting.ReportItemBase)(this.tblCallbackNotesAverageHandlingTime)).Style.Font.Name = "Century Gothic";
            ((Telerik.Reporting.ReportItemBase)(this.tblCallbackNotesAverageHandlingTime)).StyleName = "Normal.TableNormal";
            ((Telerik.Reporting.ReportItemBase)(this.textBox63)).Name = "textBox63";
            ((Telerik.Reporting.ReportItem)(this.textBox63)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(5.24013614654541D), Telerik.Reporting.Drawing.Unit.Cm(0.8202096223831177D));
            ((Telerik.Reporting.ReportItemBase)(this.textBox63)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            ((Telerik.Reporting.ReportItemBase)(this.textBox63)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
            ((Telerik.Reporting.ReportItemBase)(this.textBox63)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            ((Telerik.Reporting.ReportItemBase)(this.textBox63)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            ((Telerik.Reporting.ReportItemBase)(this.textBox63)).Style.Font.Bold = true;
            ((Telerik.Reporting.ReportItemBase)(this.textBox63)).Style.Font.Name = "Century Gothic";
            ((Telerik.Reporting.ReportItemBase)(this.textBox63)).Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(15D);
            ((Telerik.Reporting.ReportItemBase)(this.textBox63)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            ((Telerik.Reporting.ReportItemBase)(this.textBox63)).Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            ((Telerik.Reporting.ReportItemBase)(this.textBox63)).StyleName = "Normal.TableBody";
            this.textBox63.Value = "= Fields.AverageHandlingTime";
            ((Telerik.Reporting.ReportItemBase)(this.textBox64)).Name = "textBox64";
            ((Telerik.Reporting.ReportItem)(this.textBox64)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(5.24013614654541D), Telerik.Reporting.Drawing.Unit.Cm(0.8202096223831177D));
            ((Telerik.Reporting.ReportItemBase)(this.textBox64)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            ((Telerik.Reporting.ReportItemBase)(this.textBox64)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
            ((Telerik.Reporting.ReportItemBase)(this.textBox64)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            ((Telerik.Reporting.ReportItemBase)(this.textBox64)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            ((Telerik.Reporting.ReportItemBase)(this.textBox64)).Style.Font.Bold = true;
            ((Telerik.Reporting.ReportItemBase)(this.textBox64)).Style.Font.Name = "Century Gothic";
            ((Telerik.Reporting.ReportItemBase)(this.textBox64)).Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(15D);
            ((Telerik.Reporting.ReportItemBase)(this.textBox64)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            ((Telerik.Reporting.ReportItemBase)(this.textBox64)).Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            ((Telerik.Reporting.ReportItemBase)(this.textBox64)).StyleName = "Normal.TableBody";
            this.textBox64.Value = "= Fields.InLimitCount";
            ((Telerik.Reporting.ReportItemBase)(this.textBox65)).Name = "textBox65";
            ((Telerik.Reporting.ReportItem)(this.textBox65)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(5.24013614654541D), Telerik.Reporting.Drawing.Unit.Cm(0.8202096223831177D));
            ((Telerik.Reporting.ReportItemBase)(this.textBox65)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            ((Telerik.Reporting.ReportItemBase)(this.textBox65)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
            ((Telerik.Reporting.ReportItemBase)(this.textBox65)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            ((Telerik.Reporting.ReportItemBase)(this.textBox65)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            ((Telerik.Reporting.ReportItemBase)(this.textBox65)).Style.Font.Bold = true;
            ((Telerik.Reporting.ReportItemBase)(this.textBox65)).Style.Font.Name = "Century Gothic";
            ((Telerik.Reporting.ReportItemBase)(this.textBox65)).Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(15D);
            ((Telerik.Reporting.ReportItemBase)(this.textBox65)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            ((Telerik.Reporting.ReportItemBase)(this.textBox65)).Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            ((Telerik.Reporting.ReportItemBase)(this.textBox65)).StyleName = "Normal.TableBody";
            this.textBox65.Value = "= Fields.OutLimitCount";
            ((Telerik.Reporting.ReportItemBase)(this.textBox69)).Name = "textBox69";
            ((Telerik.Reporting.ReportItem)(this.textBox69)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.2503139972686768D), Telerik.Reporting.Drawing.Unit.Cm(0.8202096223831177D));
            ((Telerik.Reporting.ReportItemBase)(this.textBox69)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            ((Telerik.Reporting.ReportItemBase)(this.textBox69)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
            ((Telerik.Reporting.ReportItemBase)(this.textBox69)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            ((Telerik.Reporting.ReportItemBase)(this.textBox69)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            ((Telerik.Reporting.ReportItemBase)(this.textBox69)).Style.Font.Bold = true;
            ((Telerik.Reporting.ReportItemBase)(this.textBox69)).Style.Font.Name = "Century Gothic";
            ((Telerik.Reporting.ReportItemBase)(this.textBox69)).Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(15D);
            ((Telerik.Reporting.ReportItemBase)(this.textBox69)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            ((Telerik.Reporting.ReportItemBase)(this.textBox69)).Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            ((Telerik.Reporting.ReportItemBase)(this.textBox69)).StyleName = "Normal.TableBody";
            this.textBox69.Value = "= Fields.Total";
            ((Telerik.Reporting.ReportItemBase)(this.textBox93)).Name = "textBox93";
            ((Telerik.Reporting.ReportItem)(this.textBox93)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(5.24013614654541D), Telerik.Reporting.Drawing.Unit.Cm(0.4972916841506958D));
            ((Telerik.Reporting.ReportItemBase)(this.textBox93)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            ((Telerik.Reporting.ReportItemBase)(this.textBox93)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
            ((Telerik.Reporting.ReportItemBase)(this.textBox93)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            ((Telerik.Reporting.ReportItemBase)(this.textBox93)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            ((Telerik.Reporting.ReportItemBase)(this.textBox93)).Style.Font.Bold = false;
            ((Telerik.Reporting.ReportItemBase)(this.textBox93)).Style.Font.Name = "Century Gothic";
            ((Telerik.Reporting.ReportItemBase)(this.textBox93)).Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            ((Telerik.Reporting.ReportItemBase)(this.textBox93)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            ((Telerik.Reporting.ReportItemBase)(this.textBox93)).Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            ((Telerik.Reporting.ReportItemBase)(this.textBox93)).StyleName = "Normal.TableBody";
            this.textBox93.Value = "(in dagen)";
            ((Telerik.Reporting.ReportItemBase)(this.txtCallbackNotesWithinTimePercentage)).Name = "txtCallbackNotesWithinTimePercentage";
            ((Telerik.Reporting.ReportItem)(this.txtCallbackNotesWithinTimePercentage)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(5.24013614654541D), Telerik.Reporting.Drawing.Unit.Cm(0.4972916841506958D));
            ((Telerik.Reporting.ReportItemBase)(this.txtCallbackNotesWithinTimePercentage)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            ((Telerik.Reporting.ReportItemBase)(this.txtCallbackNotesWithinTimePercentage)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
            ((Telerik.Reporting.ReportItemBase)(this.txtCallbackNotesWithinTimePercentage)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            ((Telerik.Reporting.ReportItemBase)(this.txtCallbackNotesWithinTimePercentage)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            ((Telerik.Reporting.ReportItemBase)(this.txtCallbackNotesWithinTimePercentage)).Style.Font.Bold = false;
            ((Telerik.Reporting.ReportItemBase)(this.txtCallbackNotesWithinTimePercentage)).Style.Font.Name = "Century Gothic";
            ((Telerik.Reporting.ReportItemBase)(this.txtCallbackNotesWithinTimePercentage)).Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            ((Telerik.Reporting.ReportItemBase)(this.txtCallbackNotesWithinTimePercentage)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            ((Telerik.Reporting.ReportItemBase)(this.txtCallbackNotesWithinTimePercentage)).Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            ((Telerik.Reporting.ReportItemBase)(this.txtCallbackNotesWithinTimePercentage)).StyleName = "Normal.TableBody";
            ((Telerik.Reporting.ReportItemBase)(this.txtCallbackNotesOutsideTimePercentage)).Name = "txtCallbackNotesOutsideTimePercentage";
            ((Telerik.Reporting.ReportItem)(this.txtCallbackNotesOutsideTimePercentage)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(5.24013614654541D), Telerik.Reporting.Drawing.Unit.Cm(0.4972916841506958D));
            ((Telerik.Reporting.ReportItemBase)(this.txtCallbackNotesOutsideTimePercentage)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            ((Telerik.Reporting.ReportItemBase)(this.txtCallbackNotesOutsideTimePercentage)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
            ((Telerik.Reporting.ReportItemBase)(this.txtCallbackNotesOutsideTimePercentage)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            ((Telerik.Reporting.ReportItemBase)(this.txtCallbackNotesOutsideTimePercentage)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            ((Telerik.Reporting.ReportItemBase)(this.txtCallbackNotesOutsideTimePercentage)).Style.Font.Bold = false;
            ((Telerik.Reporting.ReportItemBase)(this.txtCallbackNotesOutsideTimePercentage)).Style.Font.Name = "Century Gothic";
            ((Telerik.Reporting.ReportItemBase)(this.txtCallbackNotesOutsideTimePercentage)).Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            ((Telerik.Reporting.ReportItemBase)(this.txtCallbackNotesOutsideTimePercentage)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            ((Telerik.Reporting.ReportItemBase)(this.txtCallbackNotesOutsideTimePercentage)).Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            ((Telerik.Reporting.ReportItemBase)(this.txtCallbackNotesOutsideTimePercentage)).StyleName = "Normal.TableBody";
            ((Telerik.Reporting.ReportItemBase)(this.textBox97)).Name = "textBox97";
            ((Telerik.Reporting.ReportItem)(this.textBox97)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.2503139972686768D), Telerik.Reporting.Drawing.Unit.Cm(0.4972916841506958D));
            ((Telerik.Reporting.ReportItemBase)(this.textBox97)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            ((Telerik.Reporting.ReportItemBase)(this.textBox97)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
            ((Telerik.Reporting.ReportItemBase)(this.textBox97)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            ((Telerik.Reporting.ReportItemBase)(this.textBox97)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            ((Telerik.Reporting.ReportItemBase)(this.textBox97)).Style.Font.Bold = false;
            ((Telerik.Reporting.ReportItemBase)(this.textBox97)).Style.Font.Name = "Century Gothic";
            ((Telerik.Reporting.ReportItemBase)(this.textBox97)).Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            ((Telerik.Reporting.ReportItemBase)(this.textBox97)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            ((Telerik.Reporting.ReportItemBase)(this.textBox97)).Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            ((Telerik.Reporting.ReportItemBase)(this.textBox97)).StyleName = "Normal.TableBody";
            ((Telerik.Reporting.ReportItemBase)(this.panelCallbackFailedAttempts)).Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                            this.txtCallbackFailedAttemptsDescription,
                            this.txtCallbackFailedAttemptsTitle,
                            this.shape9,
                            this.txtTotalFailedAttempts,
                            this.tblCallbackFailedAttempts,
                            this.txtTotalFailedAttemptsCount});
            this.panelCallbackFailedAttempts.KeepTogether = true;
            ((Telerik.Reporting.ReportItem)(this.panelCallbackFailedAttempts)).Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(3.9378803194267675E-05D), Telerik.Reporting.Drawing.Unit.Inch(67.54396057128906D));
            ((Telerik.Reporting.ReportItemBase)(this.panelCallbackFailedAttempts)).Name = "panelCallbackFailedAttempts";
            ((Telerik.Reporting.ReportItem)(this.panelCallbackFailedAttempts)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(4.572117328643799D));
            ((Telerik.Reporting.ReportItem)(this.txtCallbackFailedAttemptsDescription)).Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(1.0212942361831665D));
            ((Telerik.Reporting.ReportItemBase)(this.txtCallbackFailedAttemptsDescription)).Name = "txtCallbackFailedAttemptsDescription";
            ((Telerik.Reporting.ReportItem)(this.txtCallbackFailedAttemptsDescription)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            ((Telerik.Reporting.ReportItemBase)(this.txtCallbackFailedAttemptsDescription)).Style.Font.Name = "Century Gothic";
            ((Telerik.Reporting.ReportItemBase)(this.txtCallbackFailedAttemptsDescription)).Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtCallbackFailedAttemptsDescription.Value = "Failed attempts description";
            ((Telerik.Reporting.ReportItem)(this.txtCallbackFailedAttemptsTitle)).Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.1000010147690773D));
            ((Telerik.Reporting.ReportItemBase)(this.txtCallbackFailedAttemptsTitle)).Name = "txtCallbackFailedAttemptsTitle";
            ((Telerik.Reporting.ReportItem)(this.txtCallbackFailedAttemptsTitle)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            ((Telerik.Reporting.ReportItemBase)(this.txtCallbackFailedAttemptsTitle)).Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            ((Telerik.Reporting.ReportItemBase)(this.txtCallbackFailedAttemptsTitle)).Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            ((Telerik.Reporting.ReportItemBase)(this.txtCallbackFailedAttemptsTitle)).Style.Font.Strikeout = false;
            ((Telerik.Reporting.ReportItemBase)(this.txtCallbackFailedAttemptsTitle)).Style.Font.Underline = false;
            ((Telerik.Reporting.ReportItemBase)(this.txtCallbackFailedAttemptsTitle)).Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtCallbackFailedAttemptsTitle.Value = "Callback failed attempts";
            ((Telerik.Reporting.ReportItem)(this.shape9)).Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.8043355941772461D));
            ((Telerik.Reporting.ReportItemBase)(this.shape9)).Name = "shape9";
            this.shape9.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            ((Telerik.Reporting.ReportItem)(this.shape9)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            ((Telerik.Reporting.ReportItemBase)(this.shape9)).Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            ((Telerik.Reporting.ReportItemBase)(this.shape9)).Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            ((Telerik.Reporting.ReportItem)(this.txtTotalFailedAttempts)).Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(13.462000846862793D), Telerik.Reporting.Drawing.Unit.Cm(2.582335948944092D));
            ((Telerik.Reporting.ReportItemBase)(this.txtTotalFailedAttempts)).Name = "txtTotalFailedAttempts";
            ((Telerik.Reporting.ReportItem)(this.txtTotalFailedAttempts)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(6.1090826988220215D), Telerik.Reporting.Drawing.Unit.Cm(0.5080015659332275D));
            ((Telerik.Reporting.ReportItemBase)(this.txtTotalFailedAttempts)).Style.Font.Name = "Century Gothic";
            ((Telerik.Reporting.ReportItemBase)(this.txtTotalFailedAttempts)).Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            ((Telerik.Reporting.ReportItemBase)(this.txtTotalFailedAttempts)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.txtTotalFailedAttempts.Value = "Total failed attempts";
            ((Telerik.Reporting.ReportItemBase)(this.tblCallbackFailedAttempts)).Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerCallbackAttempt"));
            this.tblCallbackFailedAttempts.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(7.7363481521606445D)));
            this.tblCallbackFailedAttempts.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.338850975036621D)));
            this.tblCallbackFailedAttempts.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.000309944152832D)));
            this.tblCallbackFailedAttempts.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.7619994878768921D)));
            this.tblCallbackFailedAttempts.Body.SetCellContent(0, 0, this.textBox71);
            this.tblCallbackFailedAttempts.Body.SetCellContent(0, 1, this.textBox72);
            this.tblCallbackFailedAttempts.Body.SetCellContent(0, 2, this.textBox73);
        }
        #endregion
    }
}
