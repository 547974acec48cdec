using System.ComponentModel;
using System.Drawing;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;
using Telerik.Reporting.Drawing.Shapes;

namespace Dorneno.Kcs.Reports.Native
{
    /// <summary>
    /// Summary description for GeneralQuarterlyReport.
    /// </summary>
    public partial class GeneralQuarterlyReport : Telerik.Reporting.Report
    {
		#region Report Designer generated code
		/// <summary>
		/// Rows with IsTotal print bold; question and channel rows print bold, answer rows indent
		/// one inch.
		/// </summary>
		private void InitializeQuestionAnswerSection()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralQuarterlyReport));
			Telerik.Reporting.Drawing.FormattingRule formattingRule36 = new Telerik.Reporting.Drawing.FormattingRule();
			Telerik.Reporting.TableGroup tableGroup135 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.TableGroup tableGroup136 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.TableGroup tableGroup137 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.TableGroup tableGroup138 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.TableGroup tableGroup139 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.TableGroup tableGroup140 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.TableGroup tableGroup141 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.TableGroup tableGroup142 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.TableGroup tableGroup143 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.TableGroup tableGroup144 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.TableGroup tableGroup145 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.TableGroup tableGroup146 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.TableGroup tableGroup147 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.TableGroup tableGroup148 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.Drawing.FormattingRule formattingRule37 = new Telerik.Reporting.Drawing.FormattingRule();
			Telerik.Reporting.Drawing.FormattingRule formattingRule38 = new Telerik.Reporting.Drawing.FormattingRule();
			Telerik.Reporting.Drawing.FormattingRule formattingRule39 = new Telerik.Reporting.Drawing.FormattingRule();
			Telerik.Reporting.Drawing.FormattingRule formattingRule40 = new Telerik.Reporting.Drawing.FormattingRule();
			Telerik.Reporting.TableGroup tableGroup149 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.TableGroup tableGroup150 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.TableGroup tableGroup151 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.TableGroup tableGroup152 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.Drawing.FormattingRule formattingRule41 = new Telerik.Reporting.Drawing.FormattingRule();
			Telerik.Reporting.Drawing.FormattingRule formattingRule42 = new Telerik.Reporting.Drawing.FormattingRule();
			this.tblCompletedEmail.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.tblCompletedEmail.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.None;
			this.tblCompletedEmail.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
			this.tblCompletedEmail.Style.Font.Name = "Century Gothic";
			this.tblCompletedEmail.StyleName = "Normal.TableNormal";
			formattingRule36.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsTotal", Telerik.Reporting.FilterOperator.Equal, "True"));
			formattingRule36.Style.Font.Bold = true;
			this.textBox213.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule36});
			this.textBox213.Name = "textBox213";
			this.textBox213.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.4990143775939941D), Telerik.Reporting.Drawing.Unit.Cm(0.68262541294097900D));
			this.textBox213.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox213.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox213.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox213.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
			this.textBox213.Style.Font.Name = "Century Gothic";
			this.textBox213.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
			this.textBox213.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
			this.textBox213.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			this.textBox213.StyleName = "Normal.TableBody";
			this.textBox213.Value = "= Fields.Mailbox";
			this.textBox216.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule36});
			this.textBox216.Name = "textBox216";
			this.textBox216.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.1531565189361572D), Telerik.Reporting.Drawing.Unit.Cm(0.68262547254562378D));
			this.textBox216.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox216.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox216.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox216.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
			this.textBox216.Style.Font.Name = "Century Gothic";
			this.textBox216.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.textBox216.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			this.textBox216.StyleName = "Normal.TableBody";
			this.textBox216.Value = "= Fields.TotalInbox";
			this.textBox218.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule36});
			this.textBox218.Name = "textBox218";
			this.textBox218.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.9736690521240234D), Telerik.Reporting.Drawing.Unit.Cm(0.68262541294097900D));
			this.textBox218.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox218.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox218.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox218.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
			this.textBox218.Style.Font.Name = "Century Gothic";
			this.textBox218.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.textBox218.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			this.textBox218.StyleName = "Normal.TableBody";
			this.textBox218.Value = "= Fields.TotalHandled";
			this.textBox221.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule36});
			this.textBox221.Name = "textBox221";
			this.textBox221.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.634999990463257D), Telerik.Reporting.Drawing.Unit.Cm(0.68262541294097900D));
			this.textBox221.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox221.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox221.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox221.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
			this.textBox221.Style.Font.Name = "Century Gothic";
			this.textBox221.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.textBox221.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			this.textBox221.StyleName = "Normal.TableBody";
			this.textBox221.Value = "= Fields.TotalDeleted";
			this.panelContactsPerQuestionAnswer.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtContactsPerQuestionAnswerDescription,
            this.txtContactsPerQuestionAnswerTitle,
            this.shape6,
            this.txtContactsPerQuestionTitle,
            this.txtContactsPerAnswerTitle,
            this.tblContactsPerAnswer,
            this.txtContactPerTopicTotalCaption,
            this.tblContactsPerQuestion,
            this.txtQuestionWiseAnswerSummaryTitle,
            this.tblQuestionWiseAnswerSummary,
            this.txtQuestionWiseAnswerSummaryDescription,
            this.shape22,
            this.txtContactPerQuestionTotalCaption,
            this.txtContactPerChannelAnswerTitle,
            this.shape37,
            this.txtContactPerChannelAnswerDescription,
            this.table1,
            this.txtTotalChannelContactAnswer});
			this.panelContactsPerQuestionAnswer.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(55.74773406982422D));
			this.panelContactsPerQuestionAnswer.Name = "panelContactsPerQuestionAnswer";
			this.panelContactsPerQuestionAnswer.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.621404647827148D), Telerik.Reporting.Drawing.Unit.Cm(19.200736999511719D));
			this.txtContactsPerQuestionAnswerDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(0.97895830869674683D));
			this.txtContactsPerQuestionAnswerDescription.Name = "txtContactsPerQuestionAnswerDescription";
			this.txtContactsPerQuestionAnswerDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
			this.txtContactsPerQuestionAnswerDescription.Style.Font.Name = "Century Gothic";
			this.txtContactsPerQuestionAnswerDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
			this.txtContactsPerQuestionAnswerDescription.Value = resources.GetString("txtContactsPerQuestionAnswerDescription.Value");
			this.txtContactsPerQuestionAnswerTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.083333335816860199D));
			this.txtContactsPerQuestionAnswerTitle.Name = "txtContactsPerQuestionAnswerTitle";
			this.txtContactsPerQuestionAnswerTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4750390052795410D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
			this.txtContactsPerQuestionAnswerTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
			this.txtContactsPerQuestionAnswerTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
			this.txtContactsPerQuestionAnswerTitle.Style.Font.Strikeout = false;
			this.txtContactsPerQuestionAnswerTitle.Style.Font.Underline = false;
			this.txtContactsPerQuestionAnswerTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
			this.txtContactsPerQuestionAnswerTitle.Value = "Contacts per question/answer";
			this.shape6.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7619996666908264D));
			this.shape6.Name = "shape6";
			this.shape6.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
			this.shape6.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.072004638612270355D));
			this.shape6.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
			this.shape6.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
			this.txtContactsPerQuestionTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(2.7940025329589844D));
			this.txtContactsPerQuestionTitle.Name = "txtContactsPerQuestionTitle";
			this.txtContactsPerQuestionTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(0.5080015659332275D));
			this.txtContactsPerQuestionTitle.Style.BackgroundColor = System.Drawing.Color.Lavender;
			this.txtContactsPerQuestionTitle.Style.Font.Name = "Century Gothic";
			this.txtContactsPerQuestionTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
			this.txtContactsPerQuestionTitle.Value = "Contact history per question";
			this.txtContactsPerAnswerTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(5.587998390197754D));
			this.txtContactsPerAnswerTitle.Name = "txtContactsPerAnswerTitle";
			this.txtContactsPerAnswerTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(0.5080015659332275D));
			this.txtContactsPerAnswerTitle.Style.BackgroundColor = System.Drawing.Color.Lavender;
			this.txtContactsPerAnswerTitle.Style.Font.Name = "Century Gothic";
			this.txtContactsPerAnswerTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
			this.txtContactsPerAnswerTitle.Value = "Contact history per answer";
			this.tblContactsPerAnswer.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerAnswers"));
			this.tblContactsPerAnswer.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(12.708839416503906D)));
			this.tblContactsPerAnswer.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.8663463592529297D)));
			this.tblContactsPerAnswer.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.4324769973754883D)));
			this.tblContactsPerAnswer.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826252341270447D)));
			this.tblContactsPerAnswer.Body.SetCellContent(0, 0, this.textBox39);
			this.tblContactsPerAnswer.Body.SetCellContent(0, 1, this.textBox40);
			this.tblContactsPerAnswer.Body.SetCellContent(0, 2, this.textBox41);
			tableGroup135.ReportItem = this.textBox42;
			tableGroup136.ReportItem = this.textBox43;
			tableGroup137.Name = "group3";
			tableGroup137.ReportItem = this.textBox44;
			this.tblContactsPerAnswer.ColumnGroups.Add(tableGroup135);
			this.tblContactsPerAnswer.ColumnGroups.Add(tableGroup136);
			this.tblContactsPerAnswer.ColumnGroups.Add(tableGroup137);
			this.tblContactsPerAnswer.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox39,
            this.textBox40,
            this.textBox41,
            this.textBox42,
            this.textBox43,
            this.textBox44});
			this.tblContactsPerAnswer.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.26458331942558289D), Telerik.Reporting.Drawing.Unit.Cm(6.349999904632568D));
			this.tblContactsPerAnswer.Name = "tblContactsPerAnswer";
			this.tblContactsPerAnswer.NoDataMessage = "";
			this.tblContactsPerAnswer.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.tblContactsPerAnswer.NoDataStyle.Color = System.Drawing.Color.Firebrick;
			this.tblContactsPerAnswer.NoDataStyle.Font.Name = "Century Gothic";
			this.tblContactsPerAnswer.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
			this.tblContactsPerAnswer.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.tblContactsPerAnswer.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			tableGroup138.Groupings.Add(new Telerik.Reporting.Grouping(null));
			tableGroup138.Name = "Detail";
			this.tblContactsPerAnswer.RowGroups.Add(tableGroup138);
			this.tblContactsPerAnswer.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.007661819458008D), Telerik.Reporting.Drawing.Unit.Cm(1.4446254968643188D));
			this.tblContactsPerAnswer.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.tblContactsPerAnswer.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.tblContactsPerAnswer.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
			this.tblContactsPerAnswer.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
			this.tblContactsPerAnswer.Style.Font.Name = "Century Gothic";
			this.tblContactsPerAnswer.StyleName = "Normal.TableNormal";
			this.textBox39.KeepTogether = false;
			this.textBox39.Name = "textBox39";
			this.textBox39.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(12.708845138549805D), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D));
			this.textBox39.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox39.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox39.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox39.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
			this.textBox39.Style.Font.Name = "Century Gothic";
			this.textBox39.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
			this.textBox39.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			this.textBox39.StyleName = "Normal.TableBody";
			this.textBox39.Value = "= Fields.Topic";
			this.textBox40.KeepTogether = false;
			this.textBox40.Name = "textBox40";
			this.textBox40.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.866346836090088D), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D));
			this.textBox40.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox40.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox40.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox40.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
			this.textBox40.Style.Font.Name = "Century Gothic";
			this.textBox40.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.textBox40.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			this.textBox40.StyleName = "Normal.TableBody";
			this.textBox40.Value = "= Fields.Total";
			this.textBox41.Format = "{0:0.00}";
			this.textBox41.KeepTogether = false;
			this.textBox41.Name = "textBox41";
			this.textBox41.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.4324777126312256D), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D));
			this.textBox41.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox41.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox41.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox41.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
			this.textBox41.Style.Font.Name = "Century Gothic";
			this.textBox41.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.textBox41.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			this.textBox41.StyleName = "Normal.TableBody";
			this.textBox41.Value = "= Fields.Percentage";
			this.txtContactPerTopicTotalCaption.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.29104167222976685D), Telerik.Reporting.Drawing.Unit.Cm(2.1642928123474121D));
			this.txtContactPerTopicTotalCaption.Name = "txtContactPerTopicTotalCaption";
			this.txtContactPerTopicTotalCaption.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(0.5080015659332275D));
			this.txtContactPerTopicTotalCaption.Style.Font.Name = "Century Gothic";
			this.txtContactPerTopicTotalCaption.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
			this.txtContactPerTopicTotalCaption.Value = resources.GetString("txtContactPerTopicTotalCaption.Value");
			this.tblContactsPerQuestion.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerQuestions"));
			this.tblContactsPerQuestion.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(12.708839416503906D)));
			this.tblContactsPerQuestion.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.8663463592529297D)));
			this.tblContactsPerQuestion.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.4324769973754883D)));
			this.tblContactsPerQuestion.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826252341270447D)));
			this.tblContactsPerQuestion.Body.SetCellContent(0, 0, this.textBox38);
			this.tblContactsPerQuestion.Body.SetCellContent(0, 1, this.textBox45);
			this.tblContactsPerQuestion.Body.SetCellContent(0, 2, this.textBox46);
			tableGroup139.ReportItem = this.textBox56;
			tableGroup140.ReportItem = this.textBox57;
			tableGroup141.Name = "group3";
			tableGroup141.ReportItem = this.textBox58;
			this.tblContactsPerQuestion.ColumnGroups.Add(tableGroup139);
			this.tblContactsPerQuestion.ColumnGroups.Add(tableGroup140);
			this.tblContactsPerQuestion.ColumnGroups.Add(tableGroup141);
			this.tblContactsPerQuestion.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox38,
            this.textBox45,
            this.textBox46,
            this.textBox56,
            this.textBox57,
            this.textBox58});
			this.tblContactsPerQuestion.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.26458331942558289D), Telerik.Reporting.Drawing.Unit.Cm(3.4395833015441895D));
			this.tblContactsPerQuestion.Name = "tblContactsPerQuestion";
			this.tblContactsPerQuestion.NoDataMessage = "";
			this.tblContactsPerQuestion.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.tblContactsPerQuestion.NoDataStyle.Color = System.Drawing.Color.Firebrick;
			this.tblContactsPerQuestion.NoDataStyle.Font.Name = "Century Gothic";
			this.tblContactsPerQuestion.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
			this.tblContactsPerQuestion.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.tblContactsPerQuestion.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			tableGroup142.Groupings.Add(new Telerik.Reporting.Grouping(null));
			tableGroup142.Name = "Detail";
			this.tblContactsPerQuestion.RowGroups.Add(tableGroup142);
			this.tblContactsPerQuestion.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.007661819458008D), Telerik.Reporting.Drawing.Unit.Cm(1.4446254968643188D));
			this.tblContactsPerQuestion.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.tblContactsPerQuestion.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.tblContactsPerQuestion.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
			this.tblContactsPerQuestion.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
			this.tblContactsPerQuestion.Style.Font.Name = "Century Gothic";
			this.tblContactsPerQuestion.StyleName = "Normal.TableNormal";
			this.textBox38.KeepTogether = false;
			this.textBox38.Name = "textBox38";
			this.textBox38.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(12.708845138549805D), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D));
			this.textBox38.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox38.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox38.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox38.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
			this.textBox38.Style.Font.Name = "Century Gothic";
			this.textBox38.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
			this.textBox38.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			this.textBox38.StyleName = "Normal.TableBody";
			this.textBox38.Value = "= Fields.Topic";
			this.textBox45.KeepTogether = false;
			this.textBox45.Name = "textBox45";
			this.textBox45.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.866346836090088D), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D));
			this.textBox45.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox45.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox45.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox45.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
			this.textBox45.Style.Font.Name = "Century Gothic";
			this.textBox45.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.textBox45.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			this.textBox45.StyleName = "Normal.TableBody";
			this.textBox45.Value = "= Fields.Total";
			this.textBox46.Format = "{0:0.00}";
			this.textBox46.KeepTogether = false;
			this.textBox46.Name = "textBox46";
			this.textBox46.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.4324777126312256D), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D));
			this.textBox46.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox46.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox46.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox46.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
			this.textBox46.Style.Font.Name = "Century Gothic";
			this.textBox46.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.textBox46.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			this.textBox46.StyleName = "Normal.TableBody";
			this.textBox46.Value = "= Fields.Percentage";
			this.txtQuestionWiseAnswerSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.024962106719613075D), Telerik.Reporting.Drawing.Unit.Inch(3.4978435039520264D));
			this.txtQuestionWiseAnswerSummaryTitle.Name = "txtQuestionWiseAnswerSummaryTitle";
			this.txtQuestionWiseAnswerSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4750390052795410D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
			this.txtQuestionWiseAnswerSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
			this.txtQuestionWiseAnswerSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
			this.txtQuestionWiseAnswerSummaryTitle.Style.Font.Strikeout = false;
			this.txtQuestionWiseAnswerSummaryTitle.Style.Font.Underline = false;
			this.txtQuestionWiseAnswerSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
			this.txtQuestionWiseAnswerSummaryTitle.Value = "Contact question - answer relation";
			this.tblQuestionWiseAnswerSummary.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.QuestionWiseAnswerSummary"));
			this.tblQuestionWiseAnswerSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(12.978280067443848D)));
			this.tblQuestionWiseAnswerSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.0089640617370605D)));
			this.tblQuestionWiseAnswerSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.2170825004577637D)));
			this.tblQuestionWiseAnswerSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.83264130353927612D)));
			this.tblQuestionWiseAnswerSummary.Body.SetCellContent(0, 0, this.textBox174);
			this.tblQuestionWiseAnswerSummary.Body.SetCellContent(0, 1, this.textBox178);
			this.tblQuestionWiseAnswerSummary.Body.SetCellContent(0, 2, this.textBox176);
			tableGroup143.ReportItem = this.textBox182;
			tableGroup144.Name = "group3";
			tableGroup144.ReportItem = this.textBox183;
			tableGroup145.Name = "group13";
			tableGroup145.ReportItem = this.textBox175;
			this.tblQuestionWiseAnswerSummary.ColumnGroups.Add(tableGroup143);
			this.tblQuestionWiseAnswerSummary.ColumnGroups.Add(tableGroup144);
			this.tblQuestionWiseAnswerSummary.ColumnGroups.Add(tableGroup145);
			this.tblQuestionWiseAnswerSummary.ColumnHeadersPrintOnEveryPage = true;
			this.tblQuestionWiseAnswerSummary.DataSource = null;
			this.tblQuestionWiseAnswerSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox174,
            this.textBox178,
            this.textBox176,
            this.textBox182,
            this.textBox183,
            this.textBox175});
			this.tblQuestionWiseAnswerSummary.KeepTogether = false;
			this.tblQuestionWiseAnswerSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(11.43000602722168D));
			this.tblQuestionWiseAnswerSummary.Name = "tblQuestionWiseAnswerSummary";
			this.tblQuestionWiseAnswerSummary.NoDataMessage = "";
			this.tblQuestionWiseAnswerSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.tblQuestionWiseAnswerSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
			this.tblQuestionWiseAnswerSummary.NoDataStyle.Font.Name = "Century Gothic";
			this.tblQuestionWiseAnswerSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
			this.tblQuestionWiseAnswerSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.tblQuestionWiseAnswerSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			tableGroup147.Name = "group1";
			tableGroup146.ChildGroups.Add(tableGroup147);
			tableGroup146.Groupings.Add(new Telerik.Reporting.Grouping(null));
			tableGroup146.Name = "Detail";
			this.tblQuestionWiseAnswerSummary.RowGroups.Add(tableGroup146);
			this.tblQuestionWiseAnswerSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.204326629638672D), Telerik.Reporting.Drawing.Unit.Cm(1.7621003389358521D));
			this.tblQuestionWiseAnswerSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.tblQuestionWiseAnswerSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.tblQuestionWiseAnswerSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
			this.tblQuestionWiseAnswerSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
			this.tblQuestionWiseAnswerSummary.Style.Font.Name = "Century Gothic";
			this.tblQuestionWiseAnswerSummary.StyleName = "Normal.TableNormal";
			formattingRule37.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsQuestion", Telerik.Reporting.FilterOperator.Equal, "True"));
			formattingRule37.Style.Font.Bold = true;
			formattingRule38.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsQuestion", Telerik.Reporting.FilterOperator.Equal, "False"));
			formattingRule38.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(1D);
			this.textBox174.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule37,
            formattingRule38});
			this.textBox174.KeepTogether = false;
			this.textBox174.Name = "textBox174";
			this.textBox174.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(12.978277206420898D), Telerik.Reporting.Drawing.Unit.Cm(0.83264130353927612D));
			this.textBox174.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox174.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox174.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox174.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
			this.textBox174.Style.Font.Name = "Century Gothic";
			this.textBox174.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
			this.textBox174.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
			this.textBox174.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			this.textBox174.StyleName = "Normal.TableBody";
			this.textBox174.Value = "= Fields.QuestionAnswer";
			formattingRule39.Filters.Add(new Telerik.Reporting.Filter("= Fields.IsQuestion", Telerik.Reporting.FilterOperator.Equal, "true"));
			formattingRule39.Style.Font.Bold = true;
			this.textBox178.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule39});
			this.textBox178.KeepTogether = false;
			this.textBox178.Name = "textBox178";
			this.textBox178.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.0089640617370605D), Telerik.Reporting.Drawing.Unit.Cm(0.83264130353927612D));
			this.textBox178.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox178.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox178.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox178.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
			this.textBox178.Style.Font.Name = "Century Gothic";
			this.textBox178.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
			this.textBox178.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.textBox178.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			this.textBox178.StyleName = "Normal.TableBody";
			this.textBox178.Value = "= Fields.Total";
			formattingRule40.Filters.Add(new Telerik.Reporting.Filter("= Fields.IsQuestion", Telerik.Reporting.FilterOperator.Equal, "true"));
			formattingRule40.Style.Font.Bold = true;
			this.textBox176.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule40});
			this.textBox176.Format = "{0:0.00}";
			this.textBox176.KeepTogether = false;
			this.textBox176.Name = "textBox176";
			this.textBox176.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.217083215713501D), Telerik.Reporting.Drawing.Unit.Cm(0.83264130353927612D));
			this.textBox176.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox176.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox176.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox176.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
			this.textBox176.Style.Font.Name = "Century Gothic";
			this.textBox176.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
			this.textBox176.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.textBox176.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			this.textBox176.StyleName = "Normal.TableBody";
			this.textBox176.Value = "= Fields.Percentage";
			this.txtQuestionWiseAnswerSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(9.65729808807373D));
			this.txtQuestionWiseAnswerSummaryDescription.Name = "txtQuestionWiseAnswerSummaryDescription";
			this.txtQuestionWiseAnswerSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
			this.txtQuestionWiseAnswerSummaryDescription.Style.Font.Name = "Century Gothic";
			this.txtQuestionWiseAnswerSummaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
			this.txtQuestionWiseAnswerSummaryDescription.Value = "Contact question - answer relation description";
			this.shape22.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(9.392714500427246D));
			this.shape22.Name = "shape22";
			this.shape22.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
			this.shape22.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.072004638612270355D));
			this.shape22.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
			this.shape22.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
			this.txtContactPerQuestionTotalCaption.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(10.673488616943359D));
			this.txtContactPerQuestionTotalCaption.Name = "txtContactPerQuestionTotalCaption";
			this.txtContactPerQuestionTotalCaption.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(0.5080015659332275D));
			this.txtContactPerQuestionTotalCaption.Style.Font.Name = "Century Gothic";
			this.txtContactPerQuestionTotalCaption.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
			this.txtContactPerQuestionTotalCaption.Value = resources.GetString("txtContactPerQuestionTotalCaption.Value");
			this.txtContactPerChannelAnswerTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.02496236190199852D), Telerik.Reporting.Drawing.Unit.Inch(5.472733497619629D));
			this.txtContactPerChannelAnswerTitle.Name = "txtContactPerChannelAnswerTitle";
			this.txtContactPerChannelAnswerTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4750390052795410D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
			this.txtContactPerChannelAnswerTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
			this.txtContactPerChannelAnswerTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
			this.txtContactPerChannelAnswerTitle.Style.Font.Strikeout = false;
			this.txtContactPerChannelAnswerTitle.Style.Font.Underline = false;
			this.txtContactPerChannelAnswerTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
			this.txtContactPerChannelAnswerTitle.Value = "Contact per channel/answer";
			this.shape37.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.0634043961763382D), Telerik.Reporting.Drawing.Unit.Cm(14.408742904663086D));
			this.shape37.Name = "shape37";
			this.shape37.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
			this.shape37.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.072004638612270355D));
			this.shape37.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
			this.shape37.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
			this.txtContactPerChannelAnswerDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.0634043961763382D), Telerik.Reporting.Drawing.Unit.Cm(14.68390941619873D));
			this.txtContactPerChannelAnswerDescription.Name = "txtContactPerChannelAnswerDescription";
			this.txtContactPerChannelAnswerDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
			this.txtContactPerChannelAnswerDescription.Style.Font.Name = "Century Gothic";
			this.txtContactPerChannelAnswerDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
			this.txtContactPerChannelAnswerDescription.Value = "Contact channel - answer relation description";
			this.table1.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ChannelWiseAnswerSummary"));
			this.table1.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(13.031196594238281D)));
			this.table1.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.8237557411193848D)));
			this.table1.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.3758327960968018D)));
			this.table1.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.83264130353927612D)));
			this.table1.Body.SetCellContent(0, 0, this.textBox85);
			this.table1.Body.SetCellContent(0, 1, this.textBox88);
			this.table1.Body.SetCellContent(0, 2, this.textBox333);
			tableGroup148.ReportItem = this.textBox334;
			tableGroup149.Name = "group3";
			tableGroup149.ReportItem = this.textBox335;
			tableGroup150.Name = "group13";
			tableGroup150.ReportItem = this.textBox336;
			this.table1.ColumnGroups.Add(tableGroup148);
			this.table1.ColumnGroups.Add(tableGroup149);
			this.table1.ColumnGroups.Add(tableGroup150);
			this.table1.ColumnHeadersPrintOnEveryPage = true;
			this.table1.DataSource = null;
			this.table1.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox85,
            this.textBox88,
            this.textBox333,
            this.textBox334,
            this.textBox335,
            this.textBox336});
			this.table1.KeepTogether = false;
			this.table1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.0634043961763382D), Telerik.Reporting.Drawing.Unit.Cm(16.44074249267578D));
			this.table1.Name = "table1";
			this.table1.NoDataMessage = "";
			this.table1.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.table1.NoDataStyle.Color = System.Drawing.Color.Firebrick;
			this.table1.NoDataStyle.Font.Name = "Century Gothic";
			this.table1.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
			this.table1.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.table1.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			tableGroup152.Name = "group1";
			tableGroup151.ChildGroups.Add(tableGroup152);
			tableGroup151.Groupings.Add(new Telerik.Reporting.Grouping(null));
			tableGroup151.Name = "Detail";
			this.table1.RowGroups.Add(tableGroup151);
			this.table1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.230785369873047D), Telerik.Reporting.Drawing.Unit.Cm(1.7621003389358521D));
			this.table1.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.table1.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.table1.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
			this.table1.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
			this.table1.Style.Font.Name = "Century Gothic";
			this.table1.StyleName = "Normal.TableNormal";
			formattingRule41.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsChannel", Telerik.Reporting.FilterOperator.Equal, "True"));
			formattingRule41.Style.Font.Bold = true;
			formattingRule42.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsChannel", Telerik.Reporting.FilterOperator.Equal, "False"));
			formattingRule42.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(1D);
			this.textBox85.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule41,
            formattingRule42});
			this.textBox85.KeepTogether = false;
		}
		#endregion
    }
}
