using System.ComponentModel;
using System.Drawing;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;

namespace Dorneno.Kcs.Reports.Native
{
    public partial class LocationMonthlyReport : global::Telerik.Reporting.Report
    {
        private void InitializeChannelAnswerTableAndCallbackNotes()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LocationMonthlyReport));
            TableGroup tableGroup25 = new TableGroup();
            TableGroup tableGroup26 = new TableGroup();
            TableGroup tableGroup27 = new TableGroup();
            TableGroup tableGroup28 = new TableGroup();
            TableGroup tableGroup29 = new TableGroup();
            FormattingRule formattingRule3 = new FormattingRule();
            FormattingRule formattingRule4 = new FormattingRule();
            FormattingRule formattingRule5 = new FormattingRule();
            FormattingRule formattingRule6 = new FormattingRule();
            GraphGroup graphGroup2 = new GraphGroup();
            GraphTitle graphTitle2 = new GraphTitle();
            CategoryScale categoryScale2 = new CategoryScale();
            NumericalScale numericalScale2 = new NumericalScale();
            GraphGroup graphGroup3 = new GraphGroup();
            TableGroup tableGroup30 = new TableGroup();
            TableGroup tableGroup32 = new TableGroup();
            TableGroup tableGroup33 = new TableGroup();
            TableGroup tableGroup34 = new TableGroup();
            TableGroup tableGroup35 = new TableGroup();
            TableGroup tableGroup36 = new TableGroup();
            TableGroup tableGroup37 = new TableGroup();
            TableGroup tableGroup38 = new TableGroup();
            TableGroup tableGroup39 = new TableGroup();
            TableGroup tableGroup40 = new TableGroup();
            TableGroup tableGroup41 = new TableGroup();
            TableGroup tableGroup42 = new TableGroup();
            TableGroup tableGroup43 = new TableGroup();
            TableGroup tableGroup44 = new TableGroup();
            this.textBox176.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox176.StyleName = "Normal.TableBody";
            this.textBox176.Value = "= Fields.Percentage";
            // 
            // txtQuestionWiseAnswerSummaryDescription
            // 
            this.txtQuestionWiseAnswerSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.031797152012586594D), Telerik.Reporting.Drawing.Unit.Cm(10.927290916442871D));
            this.txtQuestionWiseAnswerSummaryDescription.Name = "txtQuestionWiseAnswerSummaryDescription";
            this.txtQuestionWiseAnswerSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtQuestionWiseAnswerSummaryDescription.Style.Font.Name = "Century Gothic";
            this.txtQuestionWiseAnswerSummaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtQuestionWiseAnswerSummaryDescription.Value = "Contact question - answer relation description";
            // 
            // shape22
            // 
            this.shape22.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.031797152012586594D), Telerik.Reporting.Drawing.Unit.Cm(10.662708282470703D));
            this.shape22.Name = "shape22";
            this.shape22.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape22.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape22.Style.BackgroundColor = global::System.Drawing.SystemColors.AppWorkspace;
            this.shape22.Style.Color = global::System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // txtQuestionWiseAnswerSummaryTitle
            // 
            this.txtQuestionWiseAnswerSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.022935232147574425D), Telerik.Reporting.Drawing.Unit.Inch(3.997833251953125D));
            this.txtQuestionWiseAnswerSummaryTitle.Name = "txtQuestionWiseAnswerSummaryTitle";
            this.txtQuestionWiseAnswerSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtQuestionWiseAnswerSummaryTitle.Style.Color = global::System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtQuestionWiseAnswerSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtQuestionWiseAnswerSummaryTitle.Style.Font.Strikeout = false;
            this.txtQuestionWiseAnswerSummaryTitle.Style.Font.Underline = false;
            this.txtQuestionWiseAnswerSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtQuestionWiseAnswerSummaryTitle.Value = "Contact question - answer relation";
            // 
            // txtContactPerQuestionTotalCaption
            // 
            this.txtContactPerQuestionTotalCaption.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.00010012308484874666D), Telerik.Reporting.Drawing.Unit.Cm(11.943495750427246D));
            this.txtContactPerQuestionTotalCaption.Name = "txtContactPerQuestionTotalCaption";
            this.txtContactPerQuestionTotalCaption.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(0.5080015659332275D));
            this.txtContactPerQuestionTotalCaption.Style.Font.Name = "Century Gothic";
            this.txtContactPerQuestionTotalCaption.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            this.txtContactPerQuestionTotalCaption.Value = resources.GetString("txtContactPerQuestionTotalCaption.Value");
            // 
            // txtContactChannelAnswerRelationTitle
            // 
            this.txtContactChannelAnswerRelationTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(5.9842529296875D));
            this.txtContactChannelAnswerRelationTitle.Name = "txtContactChannelAnswerRelationTitle";
            this.txtContactChannelAnswerRelationTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtContactChannelAnswerRelationTitle.Style.Color = global::System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtContactChannelAnswerRelationTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtContactChannelAnswerRelationTitle.Style.Font.Strikeout = false;
            this.txtContactChannelAnswerRelationTitle.Style.Font.Underline = false;
            this.txtContactChannelAnswerRelationTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtContactChannelAnswerRelationTitle.Value = "Contact channel - answer relation";
            // 
            // htmlTextBox1
            // 
            this.htmlTextBox1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(16.999168395996094D));
            this.htmlTextBox1.Name = "htmlTextBox1";
            this.htmlTextBox1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(0.5080015659332275D));
            this.htmlTextBox1.Style.Font.Name = "Century Gothic";
            this.htmlTextBox1.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            this.htmlTextBox1.Value = resources.GetString("htmlTextBox1.Value");
            // 
            // shape25
            // 
            this.shape25.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(15.708002090454102D));
            this.shape25.Name = "shape25";
            this.shape25.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape25.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape25.Style.BackgroundColor = global::System.Drawing.SystemColors.AppWorkspace;
            this.shape25.Style.Color = global::System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // txtContactChannelAnswerRelationDescription
            // 
            this.txtContactChannelAnswerRelationDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(15.983168601989746D));
            this.txtContactChannelAnswerRelationDescription.Name = "txtContactChannelAnswerRelationDescription";
            this.txtContactChannelAnswerRelationDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtContactChannelAnswerRelationDescription.Style.Font.Name = "Century Gothic";
            this.txtContactChannelAnswerRelationDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtContactChannelAnswerRelationDescription.Value = "Contact channel - answer relation description";
            // 
            // tblContactChannelWiseAnswer
            // 
            this.tblContactChannelWiseAnswer.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(12.475568771362305D)));
            this.tblContactChannelWiseAnswer.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.220630645751953D)));
            this.tblContactChannelWiseAnswer.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.640416383743286D)));
            this.tblContactChannelWiseAnswer.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.8326413035392761D)));
            this.tblContactChannelWiseAnswer.Body.SetCellContent(0, 0, this.textBox190);
            this.tblContactChannelWiseAnswer.Body.SetCellContent(0, 1, this.textBox196);
            this.tblContactChannelWiseAnswer.Body.SetCellContent(0, 2, this.textBox198);
            tableGroup25.ReportItem = this.textBox199;
            tableGroup26.Name = "group3";
            tableGroup26.ReportItem = this.textBox200;
            tableGroup27.Name = "group13";
            tableGroup27.ReportItem = this.textBox201;
            this.tblContactChannelWiseAnswer.ColumnGroups.Add(tableGroup25);
            this.tblContactChannelWiseAnswer.ColumnGroups.Add(tableGroup26);
            this.tblContactChannelWiseAnswer.ColumnGroups.Add(tableGroup27);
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
            this.tblContactChannelWiseAnswer.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(17.76116943359375D));
            this.tblContactChannelWiseAnswer.Name = "tblContactChannelWiseAnswer";
            this.tblContactChannelWiseAnswer.NoDataMessage = "";
            this.tblContactChannelWiseAnswer.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblContactChannelWiseAnswer.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblContactChannelWiseAnswer.NoDataStyle.Font.Name = "Century Gothic";
            this.tblContactChannelWiseAnswer.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblContactChannelWiseAnswer.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblContactChannelWiseAnswer.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            tableGroup29.Name = "group1";
            tableGroup28.ChildGroups.Add(tableGroup29);
            tableGroup28.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup28.Name = "Detail";
            this.tblContactChannelWiseAnswer.RowGroups.Add(tableGroup28);
            this.tblContactChannelWiseAnswer.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.33661651611328D), Telerik.Reporting.Drawing.Unit.Cm(1.762100338935852D));
            this.tblContactChannelWiseAnswer.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblContactChannelWiseAnswer.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblContactChannelWiseAnswer.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblContactChannelWiseAnswer.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblContactChannelWiseAnswer.Style.Font.Name = "Century Gothic";
            this.tblContactChannelWiseAnswer.StyleName = "Normal.TableNormal";
            formattingRule3.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsChannel", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule3.Style.Font.Bold = true;
            formattingRule4.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsChannel", Telerik.Reporting.FilterOperator.Equal, "False"));
            formattingRule4.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsLocation", Telerik.Reporting.FilterOperator.Equal, "False"));
            formattingRule4.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(1D);
            this.textBox190.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule3,
            formattingRule4});
            this.textBox190.KeepTogether = false;
            this.textBox190.Name = "textBox190";
            this.textBox190.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(12.475570678710938D), Telerik.Reporting.Drawing.Unit.Cm(0.8326413035392761D));
            this.textBox190.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox190.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox190.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox190.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox190.Style.Font.Name = "Century Gothic";
            this.textBox190.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox190.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox190.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox190.StyleName = "Normal.TableBody";
            this.textBox190.Value = "= Fields.ChannelAnswer";
            formattingRule5.Filters.Add(new Telerik.Reporting.Filter("= Fields.IsChannel", Telerik.Reporting.FilterOperator.Equal, "true"));
            formattingRule5.Style.Font.Bold = true;
            this.textBox196.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule5});
            this.textBox196.KeepTogether = false;
            this.textBox196.Name = "textBox196";
            this.textBox196.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.2206313610076904D), Telerik.Reporting.Drawing.Unit.Cm(0.8326413035392761D));
            this.textBox196.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox196.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox196.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox196.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox196.Style.Font.Name = "Century Gothic";
            this.textBox196.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox196.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox196.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox196.StyleName = "Normal.TableBody";
            this.textBox196.Value = "= Fields.Total";
            formattingRule6.Filters.Add(new Telerik.Reporting.Filter("= Fields.IsChannel", Telerik.Reporting.FilterOperator.Equal, "true"));
            formattingRule6.Style.Font.Bold = true;
            this.textBox198.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule6});
            this.textBox198.Format = "{0:0.00}";
            this.textBox198.KeepTogether = false;
            this.textBox198.Name = "textBox198";
            this.textBox198.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.640416383743286D), Telerik.Reporting.Drawing.Unit.Cm(0.8326413035392761D));
            this.textBox198.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox198.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox198.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox198.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox198.Style.Font.Name = "Century Gothic";
            this.textBox198.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox198.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox198.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox198.StyleName = "Normal.TableBody";
            this.textBox198.Value = "= Fields.Percentage";
            // 
            // panelCallbackNotes
            // 
            this.panelCallbackNotes.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtCallbackNotesDescription,
            this.txtCallbackNotesTitle,
            this.shape7,
            this.txtTotalCallbackNotesCreated,
            this.grphTasksStatusCount,
            this.tblCreatedCallbackNotes});
            this.panelCallbackNotes.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(62.360450744628906D));
            this.panelCallbackNotes.Name = "panelCallbackNotes";
            this.panelCallbackNotes.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(12.953989028930664D));
            // 
            // txtCallbackNotesDescription
            // 
            this.txtCallbackNotesDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(0.9789583086967468D));
            this.txtCallbackNotesDescription.Name = "txtCallbackNotesDescription";
            this.txtCallbackNotesDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtCallbackNotesDescription.Style.Font.Name = "Century Gothic";
            this.txtCallbackNotesDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtCallbackNotesDescription.Value = resources.GetString("txtCallbackNotesDescription.Value");
            // 
            // txtCallbackNotesTitle
            // 
            this.txtCallbackNotesTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.0833333358168602D));
            this.txtCallbackNotesTitle.Name = "txtCallbackNotesTitle";
            this.txtCallbackNotesTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtCallbackNotesTitle.Style.Color = global::System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtCallbackNotesTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtCallbackNotesTitle.Style.Font.Strikeout = false;
            this.txtCallbackNotesTitle.Style.Font.Underline = false;
            this.txtCallbackNotesTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtCallbackNotesTitle.Value = "Callback notes";
            // 
            // shape7
            // 
            this.shape7.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7619996666908264D));
            this.shape7.Name = "shape7";
            this.shape7.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape7.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape7.Style.BackgroundColor = global::System.Drawing.SystemColors.AppWorkspace;
            this.shape7.Style.Color = global::System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // txtTotalCallbackNotesCreated
            // 
            this.txtTotalCallbackNotesCreated.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(3.8100059032440186D));
            this.txtTotalCallbackNotesCreated.Name = "txtTotalCallbackNotesCreated";
            this.txtTotalCallbackNotesCreated.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(9.159875869750977D), Telerik.Reporting.Drawing.Unit.Cm(0.5080015659332275D));
            this.txtTotalCallbackNotesCreated.Style.Font.Name = "Century Gothic";
            this.txtTotalCallbackNotesCreated.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            this.txtTotalCallbackNotesCreated.Value = resources.GetString("txtTotalCallbackNotesCreated.Value");
            // 
            // grphTasksStatusCount
            // 
            graphGroup2.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Location"));
            graphGroup2.Name = "ctgGrpTasksStatus";
            this.grphTasksStatusCount.CategoryGroups.Add(graphGroup2);
            this.grphTasksStatusCount.CoordinateSystems.Add(this.cartesianCoordinateSystem6);
            this.grphTasksStatusCount.DataSource = null;
            this.grphTasksStatusCount.Legend.Position = Telerik.Reporting.GraphItemPosition.RightCenter;
            this.grphTasksStatusCount.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphTasksStatusCount.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphTasksStatusCount.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.21166665852069855D), Telerik.Reporting.Drawing.Unit.Cm(4.571994781494141D));
            this.grphTasksStatusCount.Name = "grphTasksStatusCount";
            this.grphTasksStatusCount.NoDataMessage = "";
            this.grphTasksStatusCount.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.grphTasksStatusCount.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphTasksStatusCount.NoDataStyle.Font.Name = "Century Gothic";
            this.grphTasksStatusCount.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphTasksStatusCount.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphTasksStatusCount.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphTasksStatusCount.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphTasksStatusCount.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphTasksStatusCount.Series.Add(this.barSeries7);
            this.grphTasksStatusCount.SeriesGroups.Add(graphGroup3);
            this.grphTasksStatusCount.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.101171493530273D), Telerik.Reporting.Drawing.Unit.Cm(7.873995780944824D));
            this.grphTasksStatusCount.Style.Font.Name = "Century Gothic";
            this.grphTasksStatusCount.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.grphTasksStatusCount.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphTasksStatusCount.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphTasksStatusCount.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphTasksStatusCount.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            graphTitle2.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphTitle2.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle2.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle2.Style.Visible = false;
            graphTitle2.Text = "graph1";
            this.grphTasksStatusCount.Titles.Add(graphTitle2);
            this.cartesianCoordinateSystem6.Name = "cartesianCoordinateSystem6";
            this.cartesianCoordinateSystem6.XAxis = this.graphAxis83;
            this.cartesianCoordinateSystem6.YAxis = this.graphAxis84;
            this.graphAxis83.LabelAngle = 315;
            this.graphAxis83.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis83.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis83.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis83.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis83.MinorGridLineStyle.Visible = false;
            this.graphAxis83.Name = "GraphAxis1";
            this.graphAxis83.Scale = categoryScale2;
            this.graphAxis84.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis84.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis84.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis84.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis84.MinorGridLineStyle.Visible = false;
            this.graphAxis84.Name = "GraphAxis2";
            this.graphAxis84.Scale = numericalScale2;
            this.barSeries7.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Clustered;
            this.barSeries7.CategoryGroup = graphGroup2;
            this.barSeries7.CoordinateSystem = this.cartesianCoordinateSystem6;
            this.barSeries7.LegendItem.Value = "= Fields.Period";
            graphGroup3.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            graphGroup3.Name = "srsGrpTaskStatus";
            graphGroup3.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Period", Telerik.Reporting.SortDirection.Asc));
            this.barSeries7.SeriesGroup = graphGroup3;
            this.barSeries7.Y = "= (Fields.Value)";
            // 
            // tblCreatedCallbackNotes
            // 
            this.tblCreatedCallbackNotes.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Inch(1.100000023841858D)));
            this.tblCreatedCallbackNotes.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Inch(0.23188406229019165D)));
            this.tblCreatedCallbackNotes.Body.SetCellContent(0, 0, this.textBox52);
            tableGroup30.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            tableGroup30.Name = "columnGroup";
            tableGroup30.ReportItem = this.textBox67;
            this.tblCreatedCallbackNotes.ColumnGroups.Add(tableGroup30);
            this.tblCreatedCallbackNotes.Corner.SetCellContent(0, 0, this.textBox68);
            this.tblCreatedCallbackNotes.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox52,
            this.textBox67,
            this.textBox68,
            this.textBox69});
            this.tblCreatedCallbackNotes.KeepTogether = false;
            this.tblCreatedCallbackNotes.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.1041666641831398D), Telerik.Reporting.Drawing.Unit.Inch(0.8999989628791809D));
            this.tblCreatedCallbackNotes.Name = "tblCreatedCallbackNotes";
            this.tblCreatedCallbackNotes.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblCreatedCallbackNotes.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblCreatedCallbackNotes.NoDataStyle.Font.Name = "Century Gothic";
            this.tblCreatedCallbackNotes.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblCreatedCallbackNotes.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblCreatedCallbackNotes.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            tableGroup32.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Location"));
            tableGroup32.Name = "rowGroup";
            tableGroup32.ReportItem = this.textBox69;
            this.tblCreatedCallbackNotes.RowGroups.Add(tableGroup32);
            this.tblCreatedCallbackNotes.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.200000047683716D), Telerik.Reporting.Drawing.Unit.Inch(0.5D));
            this.tblCreatedCallbackNotes.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblCreatedCallbackNotes.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblCreatedCallbackNotes.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblCreatedCallbackNotes.Style.Font.Name = "Century Gothic";
            this.tblCreatedCallbackNotes.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.tblCreatedCallbackNotes.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblCreatedCallbackNotes.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // 
            // textBox52
            // 
            this.textBox52.Name = "textBox52";
            this.textBox52.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.100000023841858D), Telerik.Reporting.Drawing.Unit.Inch(0.23188406229019165D));
            this.textBox52.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox52.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox52.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox52.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox52.Value = "= Fields.Value";
            // 
            // textBox68
            // 
            this.textBox68.Name = "textBox68";
            this.textBox68.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.100000023841858D), Telerik.Reporting.Drawing.Unit.Inch(0.26811593770980835D));
            this.textBox68.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox68.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            this.textBox68.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox68.Value = "Location";
            // 
            // panelCallbackNotesAverageHandlingTime
            // 
            this.panelCallbackNotesAverageHandlingTime.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtCallbackNotesAverageHandlingTimeDescription,
            this.txtCallbackNotesAverageHandlingTimeTitle,
            this.shape8,
            this.tblCallbackNotesAverageHandlingTime});
            this.panelCallbackNotesAverageHandlingTime.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(67.46053314208984D));
            this.panelCallbackNotesAverageHandlingTime.Name = "panelCallbackNotesAverageHandlingTime";
            this.panelCallbackNotesAverageHandlingTime.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(4.825809001922607D));
            // 
            // txtCallbackNotesAverageHandlingTimeDescription
            // 
            this.txtCallbackNotesAverageHandlingTimeDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(0.9789583086967468D));
            this.txtCallbackNotesAverageHandlingTimeDescription.Name = "txtCallbackNotesAverageHandlingTimeDescription";
            this.txtCallbackNotesAverageHandlingTimeDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(0.5450406670570374D));
            this.txtCallbackNotesAverageHandlingTimeDescription.Style.Font.Name = "Century Gothic";
            this.txtCallbackNotesAverageHandlingTimeDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtCallbackNotesAverageHandlingTimeDescription.Value = "<span style=\"font-size: 13px\"><span style=\"font-size: 9pt\"><p>De terugbelnotities" +
    " die in deze periode zijn afgehandeld, duurden van aanmaak tot afhandeling geme" +
    "iddeld:</p></span></span>";
            // 
            // txtCallbackNotesAverageHandlingTimeTitle
            // 
            this.txtCallbackNotesAverageHandlingTimeTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.0833333358168602D));
            this.txtCallbackNotesAverageHandlingTimeTitle.Name = "txtCallbackNotesAverageHandlingTimeTitle";
            this.txtCallbackNotesAverageHandlingTimeTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtCallbackNotesAverageHandlingTimeTitle.Style.Color = global::System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtCallbackNotesAverageHandlingTimeTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtCallbackNotesAverageHandlingTimeTitle.Style.Font.Strikeout = false;
            this.txtCallbackNotesAverageHandlingTimeTitle.Style.Font.Underline = false;
            this.txtCallbackNotesAverageHandlingTimeTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtCallbackNotesAverageHandlingTimeTitle.Value = "Callback notes average handling time";
            // 
            // shape8
            // 
            this.shape8.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7619996666908264D));
            this.shape8.Name = "shape8";
            this.shape8.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape8.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape8.Style.BackgroundColor = global::System.Drawing.SystemColors.AppWorkspace;
            this.shape8.Style.Color = global::System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // tblCallbackNotesAverageHandlingTime
            // 
            this.tblCallbackNotesAverageHandlingTime.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.8225791454315186D)));
            this.tblCallbackNotesAverageHandlingTime.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.820521354675293D)));
            this.tblCallbackNotesAverageHandlingTime.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.820521354675293D)));
            this.tblCallbackNotesAverageHandlingTime.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.820521354675293D)));
            this.tblCallbackNotesAverageHandlingTime.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.6601181030273438D)));
            this.tblCallbackNotesAverageHandlingTime.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.8401557803153992D)));
            this.tblCallbackNotesAverageHandlingTime.Body.SetCellContent(0, 0, this.textBox64);
            this.tblCallbackNotesAverageHandlingTime.Body.SetCellContent(0, 4, this.textBox74);
            this.tblCallbackNotesAverageHandlingTime.Body.SetCellContent(0, 3, this.textBox75);
            this.tblCallbackNotesAverageHandlingTime.Body.SetCellContent(0, 2, this.textBox76);
            this.tblCallbackNotesAverageHandlingTime.Body.SetCellContent(0, 1, this.textBox78);
            tableGroup34.Name = "group4";
            tableGroup33.ChildGroups.Add(tableGroup34);
            tableGroup33.ReportItem = this.textBox79;
            tableGroup36.Name = "group5";
            tableGroup35.ChildGroups.Add(tableGroup36);
            tableGroup35.Name = "group3";
            tableGroup35.ReportItem = this.textBox80;
            tableGroup38.Name = "group6";
            tableGroup37.ChildGroups.Add(tableGroup38);
            tableGroup37.Name = "group2";
            tableGroup37.ReportItem = this.textBox81;
            tableGroup40.Name = "group7";
            tableGroup39.ChildGroups.Add(tableGroup40);
            tableGroup39.Name = "group";
            tableGroup39.ReportItem = this.textBox82;
            tableGroup42.Name = "group8";
            tableGroup41.ChildGroups.Add(tableGroup42);
            tableGroup41.ReportItem = this.textBox83;
            this.tblCallbackNotesAverageHandlingTime.ColumnGroups.Add(tableGroup33);
            this.tblCallbackNotesAverageHandlingTime.ColumnGroups.Add(tableGroup35);
            this.tblCallbackNotesAverageHandlingTime.ColumnGroups.Add(tableGroup37);
            this.tblCallbackNotesAverageHandlingTime.ColumnGroups.Add(tableGroup39);
            this.tblCallbackNotesAverageHandlingTime.ColumnGroups.Add(tableGroup41);
            this.tblCallbackNotesAverageHandlingTime.DataSource = null;
            this.tblCallbackNotesAverageHandlingTime.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox64,
            this.textBox74,
            this.textBox75,
            this.textBox76,
            this.textBox78,
            this.textBox79,
            this.textBox80,
            this.textBox81,
            this.textBox82,
            this.textBox83});
            this.tblCallbackNotesAverageHandlingTime.KeepTogether = false;
            this.tblCallbackNotesAverageHandlingTime.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.29104167222976685D), Telerik.Reporting.Drawing.Unit.Cm(1.7780051231384277D));
            this.tblCallbackNotesAverageHandlingTime.Name = "tblCallbackNotesAverageHandlingTime";
            this.tblCallbackNotesAverageHandlingTime.NoDataMessage = "";
            this.tblCallbackNotesAverageHandlingTime.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblCallbackNotesAverageHandlingTime.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblCallbackNotesAverageHandlingTime.NoDataStyle.Font.Name = "Century Gothic";
            this.tblCallbackNotesAverageHandlingTime.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblCallbackNotesAverageHandlingTime.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblCallbackNotesAverageHandlingTime.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            tableGroup44.Name = "group1";
            tableGroup43.ChildGroups.Add(tableGroup44);
            tableGroup43.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup43.Name = "Detail";
            this.tblCallbackNotesAverageHandlingTime.RowGroups.Add(tableGroup43);
            this.tblCallbackNotesAverageHandlingTime.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(18.94426155090332D), Telerik.Reporting.Drawing.Unit.Cm(1.7780038118362427D));
            this.tblCallbackNotesAverageHandlingTime.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblCallbackNotesAverageHandlingTime.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblCallbackNotesAverageHandlingTime.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblCallbackNotesAverageHandlingTime.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblCallbackNotesAverageHandlingTime.Style.Font.Name = "Century Gothic";
            this.tblCallbackNotesAverageHandlingTime.StyleName = "Normal.TableNormal";
            // 
            // textBox64
            // 
            this.textBox64.Name = "textBox64";
            this.textBox64.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.8225793838500977D), Telerik.Reporting.Drawing.Unit.Cm(0.8401557803153992D));
            this.textBox64.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox64.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox64.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox64.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox64.Style.Font.Name = "Century Gothic";
            this.textBox64.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox64.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox64.StyleName = "Normal.TableBody";
            this.textBox64.Value = "= Fields.Location";
            // 
            // textBox74
            // 
            this.textBox74.Name = "textBox74";
            this.textBox74.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.66011905670166D), Telerik.Reporting.Drawing.Unit.Cm(0.8401557803153992D));
            this.textBox74.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox74.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox74.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox74.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox74.Style.Font.Name = "Century Gothic";
            this.textBox74.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox74.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox74.StyleName = "Normal.TableBody";
            this.textBox74.Value = "= Fields.Total";
            // 
            // textBox75
            // 
            this.textBox75.Name = "textBox75";
            this.textBox75.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.820521116256714D), Telerik.Reporting.Drawing.Unit.Cm(0.8401557803153992D));
            this.textBox75.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox75.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox75.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox75.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox75.Style.Font.Name = "Century Gothic";
            this.textBox75.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox75.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox75.StyleName = "Normal.TableBody";
            this.textBox75.Value = "= Fields.Total3 + \'          \' + Fields.Total4";
            // 
            // textBox76
            // 
            this.textBox76.Name = "textBox76";
            this.textBox76.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.820521116256714D), Telerik.Reporting.Drawing.Unit.Cm(0.8401557803153992D));
            this.textBox76.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox76.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox76.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox76.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox76.Style.Font.Name = "Century Gothic";
            this.textBox76.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox76.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox76.StyleName = "Normal.TableBody";
            this.textBox76.Value = "= Fields.Total1 + \'          \' + Fields.Total2";
            // 
            // textBox78
            // 
            this.textBox78.Name = "textBox78";
            this.textBox78.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.820521116256714D), Telerik.Reporting.Drawing.Unit.Cm(0.8401557803153992D));
            this.textBox78.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox78.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox78.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox78.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox78.Style.Font.Name = "Century Gothic";
            this.textBox78.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox78.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox78.StyleName = "Normal.TableBody";
            this.textBox78.Value = "= Fields.Value";
            // 
            // panelCallbackFailedAttempts
            // 
            this.panelCallbackFailedAttempts.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtCallbackFailedAttemptsDescription,
            this.txtCallbackFailedAttemptsTitle,
            this.shape9,
            this.txtTotalFailedAttempts,
            this.txtTotalFailedAttemptsCount,
            this.tblCallbackFailedAttempts});
            this.panelCallbackFailedAttempts.KeepTogether = true;
        }
    }
}
