using System.ComponentModel;
using System.Drawing;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;

namespace Dorneno.Kcs.Reports.Native
{
  public partial class GeneralDailyReport : Report
  {
    /// <summary>
    /// Required method for telerik Reporting designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeQuestionAnswerAndCallbackNotes()
    {
      ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (GeneralDailyReport));
      TableGroup tableGroup1 = new TableGroup();
      TableGroup tableGroup2 = new TableGroup();
      TableGroup tableGroup3 = new TableGroup();
      TableGroup tableGroup4 = new TableGroup();
      TableGroup tableGroup5 = new TableGroup();
      FormattingRule formattingRule1 = new FormattingRule();
      FormattingRule formattingRule2 = new FormattingRule();
      FormattingRule formattingRule3 = new FormattingRule();
      FormattingRule formattingRule4 = new FormattingRule();
      TableGroup tableGroup6 = new TableGroup();
      TableGroup tableGroup7 = new TableGroup();
      TableGroup tableGroup8 = new TableGroup();
      TableGroup tableGroup9 = new TableGroup();
      TableGroup tableGroup10 = new TableGroup();
      FormattingRule formattingRule5 = new FormattingRule();
      FormattingRule formattingRule6 = new FormattingRule();
      FormattingRule formattingRule7 = new FormattingRule();
      FormattingRule formattingRule8 = new FormattingRule();
      GraphGroup graphGroup1 = new GraphGroup();
      GraphTitle graphTitle1 = new GraphTitle();
      NumericalScale numericalScale1 = new NumericalScale();
      CategoryScale categoryScale1 = new CategoryScale();
      GraphGroup graphGroup2 = new GraphGroup();
      TableGroup tableGroup11 = new TableGroup();
      TableGroup tableGroup12 = new TableGroup();
      TableGroup tableGroup13 = new TableGroup();
      TableGroup tableGroup14 = new TableGroup();
      TableGroup tableGroup16 = new TableGroup();
      TableGroup tableGroup17 = new TableGroup();
      TableGroup tableGroup18 = new TableGroup();
      textBox38.Style.BorderColor.Default = Color.Transparent;
      textBox38.Style.BorderStyle.Bottom = BorderType.Dotted;
      textBox38.Style.BorderStyle.Default = BorderType.Solid;
      textBox38.Style.Font.Name = "Century Gothic";
      textBox38.Style.TextAlign = HorizontalAlign.Left;
      textBox38.Style.VerticalAlign = VerticalAlign.Middle;
      textBox38.StyleName = "Normal.TableBody";
      textBox38.Value = "= Fields.Topic";

      this.textBox45.KeepTogether = false;
      this.textBox45.Name = "textBox45";
      this.textBox45.Size = new SizeU(Unit.Cm(2.865999937057495), Unit.Cm(0.6830000281333923));
      this.textBox45.Style.BorderColor.Bottom = Color.LightGray;
      this.textBox45.Style.BorderColor.Default = Color.Transparent;
      this.textBox45.Style.BorderStyle.Bottom = BorderType.Dotted;
      this.textBox45.Style.BorderStyle.Default = BorderType.Solid;
      this.textBox45.Style.Font.Name = "Century Gothic";
      this.textBox45.Style.TextAlign = HorizontalAlign.Center;
      this.textBox45.Style.VerticalAlign = VerticalAlign.Middle;
      this.textBox45.StyleName = "Normal.TableBody";
      this.textBox45.Value = "= Fields.Total";

      this.textBox46.Format = "{0:0.00}";
      this.textBox46.KeepTogether = false;
      this.textBox46.Name = "textBox46";
      this.textBox46.Size = new SizeU(Unit.Cm(3.431999921798706), Unit.Cm(0.6830000281333923));
      this.textBox46.Style.BorderColor.Bottom = Color.LightGray;
      this.textBox46.Style.BorderColor.Default = Color.Transparent;
      this.textBox46.Style.BorderStyle.Bottom = BorderType.Dotted;
      this.textBox46.Style.BorderStyle.Default = BorderType.Solid;
      this.textBox46.Style.Font.Name = "Century Gothic";
      this.textBox46.Style.TextAlign = HorizontalAlign.Center;
      this.textBox46.Style.VerticalAlign = VerticalAlign.Middle;
      this.textBox46.StyleName = "Normal.TableBody";
      this.textBox46.Value = "= Fields.Percentage";
      this.txtQuestionWiseAnswerSummaryTitle.Location = new PointU(Unit.Inch(0.0), Unit.Inch(3.497999906539917));
      this.txtQuestionWiseAnswerSummaryTitle.Name = "txtQuestionWiseAnswerSummaryTitle";
      this.txtQuestionWiseAnswerSummaryTitle.Size = new SizeU(Unit.Inch(7.474999904632568), Unit.Inch(0.20000000298023224));
      this.txtQuestionWiseAnswerSummaryTitle.Style.Color = Color.FromArgb(176, 21, 19);
      this.txtQuestionWiseAnswerSummaryTitle.Style.Font.Size = Unit.Point(14.0);
      this.txtQuestionWiseAnswerSummaryTitle.Style.Font.Strikeout = false;
      this.txtQuestionWiseAnswerSummaryTitle.Style.Font.Underline = false;
      this.txtQuestionWiseAnswerSummaryTitle.Style.VerticalAlign = VerticalAlign.Bottom;
      this.txtQuestionWiseAnswerSummaryTitle.Value = "Contact question - answer relation";
      this.txtQuestionWiseAnswerSummaryDescription.Location = new PointU(Unit.Cm(0.0), Unit.Cm(9.656999588012695));
      this.txtQuestionWiseAnswerSummaryDescription.Name = "txtQuestionWiseAnswerSummaryDescription";
      this.txtQuestionWiseAnswerSummaryDescription.Size = new SizeU(Unit.Cm(19.049999237060547), Unit.Cm(1.0160000324249268));
      this.txtQuestionWiseAnswerSummaryDescription.Style.Font.Name = "Century Gothic";
      this.txtQuestionWiseAnswerSummaryDescription.Style.Font.Size = Unit.Point(9.0);
      this.txtQuestionWiseAnswerSummaryDescription.Value = "Contact question - answer relation description";
      this.shape22.Location = new PointU(Unit.Cm(0.0), Unit.Cm(9.392999649047852));
      this.shape22.Name = "shape22";
      this.shape22.ShapeType = (Telerik.Reporting.Drawing.Shapes.ShapeBase) new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
      this.shape22.Size = new SizeU(Unit.Cm(19.558000564575195), Unit.Inch(0.07199999690055847));
      this.shape22.Style.BackgroundColor = SystemColors.AppWorkspace;
      this.shape22.Style.Color = Color.FromArgb(176, 21, 19);
      this.tblQuestionWiseAnswerSummary.Bindings.Add(new Binding("DataSource", "= Fields.QuestionWiseAnswerSummary"));
      this.tblQuestionWiseAnswerSummary.Body.Columns.Add(new TableBodyColumn(Unit.Cm(13.005001068115234)));
      this.tblQuestionWiseAnswerSummary.Body.Columns.Add(new TableBodyColumn(Unit.Cm(2.877000093460083)));
      this.tblQuestionWiseAnswerSummary.Body.Columns.Add(new TableBodyColumn(Unit.Cm(3.3229997158050537)));
      this.tblQuestionWiseAnswerSummary.Body.Rows.Add(new TableBodyRow(Unit.Cm(0.8330000042915344)));
      this.tblQuestionWiseAnswerSummary.Body.SetCellContent(0, 0, (ReportItem) this.textBox174);
      this.tblQuestionWiseAnswerSummary.Body.SetCellContent(0, 1, (ReportItem) this.textBox178);
      this.tblQuestionWiseAnswerSummary.Body.SetCellContent(0, 2, (ReportItem) this.textBox176);
      tableGroup1.ReportItem = (ReportItem) this.textBox182;
      tableGroup2.Name = "group3";
      tableGroup2.ReportItem = (ReportItem) this.textBox183;
      tableGroup3.Name = "group13";
      tableGroup3.ReportItem = (ReportItem) this.textBox175;
      this.tblQuestionWiseAnswerSummary.ColumnGroups.Add(tableGroup1);
      this.tblQuestionWiseAnswerSummary.ColumnGroups.Add(tableGroup2);
      this.tblQuestionWiseAnswerSummary.ColumnGroups.Add(tableGroup3);
      this.tblQuestionWiseAnswerSummary.ColumnHeadersPrintOnEveryPage = true;
      this.tblQuestionWiseAnswerSummary.DataSource = null;
      this.tblQuestionWiseAnswerSummary.Items.AddRange(new ReportItemBase[6]
      {
        (ReportItemBase) this.textBox174,
        (ReportItemBase) this.textBox178,
        (ReportItemBase) this.textBox176,
        (ReportItemBase) this.textBox182,
        (ReportItemBase) this.textBox183,
        (ReportItemBase) this.textBox175
      });
      this.tblQuestionWiseAnswerSummary.KeepTogether = false;
      this.tblQuestionWiseAnswerSummary.Location = new PointU(Unit.Cm(0.027000000700354576), Unit.Cm(11.430000305175781));
      this.tblQuestionWiseAnswerSummary.Name = "tblQuestionWiseAnswerSummary";
      this.tblQuestionWiseAnswerSummary.NoDataMessage = "";
      this.tblQuestionWiseAnswerSummary.NoDataStyle.BorderStyle.Default = BorderType.Dotted;
      this.tblQuestionWiseAnswerSummary.NoDataStyle.Color = Color.Firebrick;
      this.tblQuestionWiseAnswerSummary.NoDataStyle.Font.Name = "Century Gothic";
      this.tblQuestionWiseAnswerSummary.NoDataStyle.Font.Size = Unit.Point(11.0);
      this.tblQuestionWiseAnswerSummary.NoDataStyle.TextAlign = HorizontalAlign.Center;
      this.tblQuestionWiseAnswerSummary.NoDataStyle.VerticalAlign = VerticalAlign.Middle;
      tableGroup5.Name = "group1";
      tableGroup4.ChildGroups.Add(tableGroup5);
      tableGroup4.Groupings.Add(new Grouping((string) null));
      tableGroup4.Name = "Detail";
      this.tblQuestionWiseAnswerSummary.RowGroups.Add(tableGroup4);
      this.tblQuestionWiseAnswerSummary.Size = new SizeU(Unit.Cm(19.204999923706055), Unit.Cm(1.7619999647140503));
      this.tblQuestionWiseAnswerSummary.Style.BorderColor.Bottom = Color.LightGray;
      this.tblQuestionWiseAnswerSummary.Style.BorderColor.Default = Color.Transparent;
      this.tblQuestionWiseAnswerSummary.Style.BorderStyle.Bottom = BorderType.Dotted;
      this.tblQuestionWiseAnswerSummary.Style.BorderStyle.Default = BorderType.Solid;
      this.tblQuestionWiseAnswerSummary.Style.Font.Name = "Century Gothic";
      this.tblQuestionWiseAnswerSummary.StyleName = "Normal.TableNormal";
      formattingRule1.Filters.Add(new Filter("=Fields.IsQuestion", FilterOperator.Equal, (object) "True"));
      formattingRule1.Style.Font.Bold = true;
      formattingRule2.Filters.Add(new Filter("=Fields.IsQuestion", FilterOperator.Equal, (object) "False"));
      formattingRule2.Style.Padding.Left = Unit.Inch(1.0);
      this.textBox174.ConditionalFormatting.AddRange(new FormattingRule[2]
      {
        formattingRule1,
        formattingRule2
      });
      this.textBox174.KeepTogether = false;
      this.textBox174.Name = "textBox174";
      this.textBox174.Size = new SizeU(Unit.Cm(13.005000114440918), Unit.Cm(0.8330000042915344));
      this.textBox174.Style.BorderColor.Bottom = Color.LightGray;
      this.textBox174.Style.BorderColor.Default = Color.Transparent;
      this.textBox174.Style.BorderStyle.Bottom = BorderType.Dotted;
      this.textBox174.Style.BorderStyle.Default = BorderType.Solid;
      this.textBox174.Style.Font.Name = "Century Gothic";
      this.textBox174.Style.Padding.Left = Unit.Inch(0.10000000149011612);
      this.textBox174.Style.TextAlign = HorizontalAlign.Left;
      this.textBox174.Style.VerticalAlign = VerticalAlign.Middle;
      this.textBox174.StyleName = "Normal.TableBody";
      this.textBox174.Value = "= Fields.QuestionAnswer";
      formattingRule3.Filters.Add(new Filter("= Fields.IsQuestion", FilterOperator.Equal, (object) "true"));
      formattingRule3.Style.Font.Bold = true;
      this.textBox178.ConditionalFormatting.AddRange(new FormattingRule[1]
      {
        formattingRule3
      });
      this.textBox178.KeepTogether = false;
      this.textBox178.Name = "textBox178";
      this.textBox178.Size = new SizeU(Unit.Cm(2.877000093460083), Unit.Cm(0.8330000042915344));
      this.textBox178.Style.BorderColor.Bottom = Color.LightGray;
      this.textBox178.Style.BorderColor.Default = Color.Transparent;
      this.textBox178.Style.BorderStyle.Bottom = BorderType.Dotted;
      this.textBox178.Style.BorderStyle.Default = BorderType.Solid;
      this.textBox178.Style.Font.Name = "Century Gothic";
      this.textBox178.Style.Padding.Left = Unit.Inch(0.10000000149011612);
      this.textBox178.Style.TextAlign = HorizontalAlign.Center;
      this.textBox178.Style.VerticalAlign = VerticalAlign.Middle;
      this.textBox178.StyleName = "Normal.TableBody";
      this.textBox178.Value = "= Fields.Total";
      formattingRule4.Filters.Add(new Filter("= Fields.IsQuestion", FilterOperator.Equal, (object) "true"));
      formattingRule4.Style.Font.Bold = true;
      this.textBox176.ConditionalFormatting.AddRange(new FormattingRule[1]
      {
        formattingRule4
      });
      this.textBox176.Format = "{0:0.00}";
      this.textBox176.KeepTogether = false;
      this.textBox176.Name = "textBox176";
      this.textBox176.Size = new SizeU(Unit.Cm(3.322999954223633), Unit.Cm(0.8330000042915344));
      this.textBox176.Style.BorderColor.Bottom = Color.LightGray;
      this.textBox176.Style.BorderColor.Default = Color.Transparent;
      this.textBox176.Style.BorderStyle.Bottom = BorderType.Dotted;
      this.textBox176.Style.BorderStyle.Default = BorderType.Solid;
      this.textBox176.Style.Font.Name = "Century Gothic";
      this.textBox176.Style.Padding.Left = Unit.Inch(0.10000000149011612);
      this.textBox176.Style.TextAlign = HorizontalAlign.Center;
      this.textBox176.Style.VerticalAlign = VerticalAlign.Middle;
      this.textBox176.StyleName = "Normal.TableBody";
      this.textBox176.Value = "= Fields.Percentage";
      this.txtContactPerQuestionTotalCaption.Location = new PointU(Unit.Cm(0.0), Unit.Cm(10.67300033569336));
      this.txtContactPerQuestionTotalCaption.Name = "txtContactPerQuestionTotalCaption";
      this.txtContactPerQuestionTotalCaption.Size = new SizeU(Unit.Cm(19.049999237060547), Unit.Cm(0.5080000162124634));
      this.txtContactPerQuestionTotalCaption.Style.Font.Name = "Century Gothic";
      this.txtContactPerQuestionTotalCaption.Style.Font.Size = Unit.Point(9.0);
      this.txtContactPerQuestionTotalCaption.Value = componentResourceManager.GetString("txtContactPerQuestionTotalCaption.Value");
      this.txtContactPerChannelAnswerTitle.Location = new PointU(Unit.Inch(0.029999999329447746), Unit.Inch(5.551000118255615));
      this.txtContactPerChannelAnswerTitle.Name = "txtContactPerChannelAnswerTitle";
      this.txtContactPerChannelAnswerTitle.Size = new SizeU(Unit.Inch(7.474999904632568), Unit.Inch(0.20000000298023224));
      this.txtContactPerChannelAnswerTitle.Style.Color = Color.FromArgb(176, 21, 19);
      this.txtContactPerChannelAnswerTitle.Style.Font.Size = Unit.Point(14.0);
      this.txtContactPerChannelAnswerTitle.Style.Font.Strikeout = false;
      this.txtContactPerChannelAnswerTitle.Style.Font.Underline = false;
      this.txtContactPerChannelAnswerTitle.Style.VerticalAlign = VerticalAlign.Bottom;
      this.txtContactPerChannelAnswerTitle.Value = "Contact per channel/answer";
      this.shape37.Location = new PointU(Unit.Cm(0.07699999958276749), Unit.Cm(14.607999801635742));
      this.shape37.Name = "shape37";
      this.shape37.ShapeType = (Telerik.Reporting.Drawing.Shapes.ShapeBase) new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
      this.shape37.Size = new SizeU(Unit.Cm(19.558000564575195), Unit.Inch(0.07199999690055847));
      this.shape37.Style.BackgroundColor = SystemColors.AppWorkspace;
      this.shape37.Style.Color = Color.FromArgb(176, 21, 19);
      this.txtContactPerChannelAnswerDescription.Location = new PointU(Unit.Cm(0.07699999958276749), Unit.Cm(14.883000373840332));
      this.txtContactPerChannelAnswerDescription.Name = "txtContactPerChannelAnswerDescription";
      this.txtContactPerChannelAnswerDescription.Size = new SizeU(Unit.Cm(19.049999237060547), Unit.Cm(1.0160000324249268));
      this.txtContactPerChannelAnswerDescription.Style.Font.Name = "Century Gothic";
      this.txtContactPerChannelAnswerDescription.Style.Font.Size = Unit.Point(9.0);
      this.txtContactPerChannelAnswerDescription.Value = "Contact channel - answer relation description";
      this.table1.Bindings.Add(new Binding("DataSource", "= Fields.ChannelWiseAnswerSummary"));
      this.table1.Body.Columns.Add(new TableBodyColumn(Unit.Cm(13.031001091003418)));
      this.table1.Body.Columns.Add(new TableBodyColumn(Unit.Cm(2.824000120162964)));
      this.table1.Body.Columns.Add(new TableBodyColumn(Unit.Cm(3.376000165939331)));
      this.table1.Body.Rows.Add(new TableBodyRow(Unit.Cm(0.8330000042915344)));
      this.table1.Body.SetCellContent(0, 0, (ReportItem) this.textBox85);
      this.table1.Body.SetCellContent(0, 1, (ReportItem) this.textBox88);
      this.table1.Body.SetCellContent(0, 2, (ReportItem) this.textBox333);
      tableGroup6.ReportItem = (ReportItem) this.textBox334;
      tableGroup7.Name = "group3";
      tableGroup7.ReportItem = (ReportItem) this.textBox335;
      tableGroup8.Name = "group13";
      tableGroup8.ReportItem = (ReportItem) this.textBox336;
      this.table1.ColumnGroups.Add(tableGroup6);
      this.table1.ColumnGroups.Add(tableGroup7);
      this.table1.ColumnGroups.Add(tableGroup8);
      this.table1.ColumnHeadersPrintOnEveryPage = true;
      this.table1.DataSource = null;
      this.table1.Items.AddRange(new ReportItemBase[6]
      {
        (ReportItemBase) this.textBox85,
        (ReportItemBase) this.textBox88,
        (ReportItemBase) this.textBox333,
        (ReportItemBase) this.textBox334,
        (ReportItemBase) this.textBox335,
        (ReportItemBase) this.textBox336
      });
      this.table1.KeepTogether = false;
      this.table1.Location = new PointU(Unit.Cm(0.07699999958276749), Unit.Cm(16.639999389648438));
      this.table1.Name = "table1";
      this.table1.NoDataMessage = "";
      this.table1.NoDataStyle.BorderStyle.Default = BorderType.Dotted;
      this.table1.NoDataStyle.Color = Color.Firebrick;
      this.table1.NoDataStyle.Font.Name = "Century Gothic";
      this.table1.NoDataStyle.Font.Size = Unit.Point(11.0);
      this.table1.NoDataStyle.TextAlign = HorizontalAlign.Center;
      this.table1.NoDataStyle.VerticalAlign = VerticalAlign.Middle;
      tableGroup10.Name = "group1";
      tableGroup9.ChildGroups.Add(tableGroup10);
      tableGroup9.Groupings.Add(new Grouping((string) null));
      tableGroup9.Name = "Detail";
      this.table1.RowGroups.Add(tableGroup9);
      this.table1.Size = new SizeU(Unit.Cm(19.231000900268555), Unit.Cm(1.7619999647140503));
      this.table1.Style.BorderColor.Bottom = Color.LightGray;
      this.table1.Style.BorderColor.Default = Color.Transparent;
      this.table1.Style.BorderStyle.Bottom = BorderType.Dotted;
      this.table1.Style.BorderStyle.Default = BorderType.Solid;
      this.table1.Style.Font.Name = "Century Gothic";
      this.table1.StyleName = "Normal.TableNormal";
      formattingRule5.Filters.Add(new Filter("=Fields.IsChannel", FilterOperator.Equal, (object) "True"));
      formattingRule5.Style.Font.Bold = true;
      formattingRule6.Filters.Add(new Filter("=Fields.IsChannel", FilterOperator.Equal, (object) "False"));
      formattingRule6.Style.Padding.Left = Unit.Inch(1.0);
      this.textBox85.ConditionalFormatting.AddRange(new FormattingRule[2]
      {
        formattingRule5,
        formattingRule6
      });
      this.textBox85.KeepTogether = false;
      this.textBox85.Name = "textBox85";
      this.textBox85.Size = new SizeU(Unit.Cm(13.031000137329102), Unit.Cm(0.8330000042915344));
      this.textBox85.Style.BorderColor.Bottom = Color.LightGray;
      this.textBox85.Style.BorderColor.Default = Color.Transparent;
      this.textBox85.Style.BorderStyle.Bottom = BorderType.Dotted;
      this.textBox85.Style.BorderStyle.Default = BorderType.Solid;
      this.textBox85.Style.Font.Name = "Century Gothic";
      this.textBox85.Style.Padding.Left = Unit.Inch(0.10000000149011612);
      this.textBox85.Style.TextAlign = HorizontalAlign.Left;
      this.textBox85.Style.VerticalAlign = VerticalAlign.Middle;
      this.textBox85.StyleName = "Normal.TableBody";
      this.textBox85.Value = "= Fields.ChannelAnswer";
      formattingRule7.Filters.Add(new Filter("= Fields.IsChannel", FilterOperator.Equal, (object) "true"));
      formattingRule7.Style.Font.Bold = true;
      this.textBox88.ConditionalFormatting.AddRange(new FormattingRule[1]
      {
        formattingRule7
      });
      this.textBox88.KeepTogether = false;
      this.textBox88.Name = "textBox88";
      this.textBox88.Size = new SizeU(Unit.Cm(2.8239998817443848), Unit.Cm(0.8330000042915344));
      this.textBox88.Style.BorderColor.Bottom = Color.LightGray;
      this.textBox88.Style.BorderColor.Default = Color.Transparent;
      this.textBox88.Style.BorderStyle.Bottom = BorderType.Dotted;
      this.textBox88.Style.BorderStyle.Default = BorderType.Solid;
      this.textBox88.Style.Font.Name = "Century Gothic";
      this.textBox88.Style.Padding.Left = Unit.Inch(0.10000000149011612);
      this.textBox88.Style.TextAlign = HorizontalAlign.Center;
      this.textBox88.Style.VerticalAlign = VerticalAlign.Middle;
      this.textBox88.StyleName = "Normal.TableBody";
      this.textBox88.Value = "= Fields.Total";
      formattingRule8.Filters.Add(new Filter("= Fields.IsChannel", FilterOperator.Equal, (object) "true"));
      formattingRule8.Style.Font.Bold = true;
      this.textBox333.ConditionalFormatting.AddRange(new FormattingRule[1]
      {
        formattingRule8
      });
      this.textBox333.Format = "{0:0.00}";
      this.textBox333.KeepTogether = false;
      this.textBox333.Name = "textBox333";
      this.textBox333.Size = new SizeU(Unit.Cm(3.375999927520752), Unit.Cm(0.8330000042915344));
      this.textBox333.Style.BorderColor.Bottom = Color.LightGray;
      this.textBox333.Style.BorderColor.Default = Color.Transparent;
      this.textBox333.Style.BorderStyle.Bottom = BorderType.Dotted;
      this.textBox333.Style.BorderStyle.Default = BorderType.Solid;
      this.textBox333.Style.Font.Name = "Century Gothic";
      this.textBox333.Style.Padding.Left = Unit.Inch(0.10000000149011612);
      this.textBox333.Style.TextAlign = HorizontalAlign.Center;
      this.textBox333.Style.VerticalAlign = VerticalAlign.Middle;
      this.textBox333.StyleName = "Normal.TableBody";
      this.textBox333.Value = "= Fields.Percentage";
      this.txtTotalChannelContactAnswer.Location = new PointU(Unit.Cm(0.07699999958276749), Unit.Cm(15.89900016784668));
      this.txtTotalChannelContactAnswer.Name = "txtTotalChannelContactAnswer";
      this.txtTotalChannelContactAnswer.Size = new SizeU(Unit.Cm(19.049999237060547), Unit.Cm(0.5080000162124634));
      this.txtTotalChannelContactAnswer.Style.Font.Name = "Century Gothic";
      this.txtTotalChannelContactAnswer.Style.Font.Size = Unit.Point(9.0);
      this.txtTotalChannelContactAnswer.Value = componentResourceManager.GetString("txtTotalChannelContactAnswer.Value");
      this.panelCallbackNotes.Items.AddRange(new ReportItemBase[5]
      {
        (ReportItemBase) this.txtCallbackNotesDescription,
        (ReportItemBase) this.txtCallbackNotesTitle,
        (ReportItemBase) this.shape7,
        (ReportItemBase) this.txtTotalCallbackNotesCreated,
        (ReportItemBase) this.grphTasksStatusCount
      });
      this.panelCallbackNotes.Location = new PointU(Unit.Inch(0.0), Unit.Inch(57.50400161743164));

      this.panelCallbackNotes.Name = "panelCallbackNotes";
      this.panelCallbackNotes.Size = new SizeU(Unit.Cm(19.570999145507812), Unit.Cm(8.890000343322754));
      this.txtCallbackNotesDescription.Location = new PointU(Unit.Cm(0.23800000548362732), Unit.Cm(0.9789999723434448));
      this.txtCallbackNotesDescription.Name = "txtCallbackNotesDescription";
      this.txtCallbackNotesDescription.Size = new SizeU(Unit.Cm(19.049999237060547), Unit.Cm(1.0160000324249268));
      this.txtCallbackNotesDescription.Style.Font.Name = "Century Gothic";
      this.txtCallbackNotesDescription.Style.Font.Size = Unit.Point(9.0);
      this.txtCallbackNotesDescription.Value = componentResourceManager.GetString("txtCallbackNotesDescription.Value");
      this.txtCallbackNotesTitle.Location = new PointU(Unit.Inch(0.09399999678134918), Unit.Inch(0.08299999684095383));
      this.txtCallbackNotesTitle.Name = "txtCallbackNotesTitle";
      this.txtCallbackNotesTitle.Size = new SizeU(Unit.Inch(7.474999904632568), Unit.Inch(0.20000000298023224));
      this.txtCallbackNotesTitle.Style.Color = Color.FromArgb(176, 21, 19);
      this.txtCallbackNotesTitle.Style.Font.Size = Unit.Point(14.0);
      this.txtCallbackNotesTitle.Style.Font.Strikeout = false;
      this.txtCallbackNotesTitle.Style.Font.Underline = false;
      this.txtCallbackNotesTitle.Style.VerticalAlign = VerticalAlign.Bottom;
      this.txtCallbackNotesTitle.Value = "Callback notes";
      this.shape7.Location = new PointU(Unit.Cm(0.0), Unit.Cm(0.7620000243186951));
      this.shape7.Name = "shape7";
      this.shape7.ShapeType = (Telerik.Reporting.Drawing.Shapes.ShapeBase) new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
      this.shape7.Size = new SizeU(Unit.Cm(19.558000564575195), Unit.Inch(0.07199999690055847));
      this.shape7.Style.BackgroundColor = SystemColors.AppWorkspace;
      this.shape7.Style.Color = Color.FromArgb(176, 21, 19);
      this.txtTotalCallbackNotesCreated.Location = new PointU(Unit.Cm(0.23800000548362732), Unit.Cm(4.064000129699707));
      this.txtTotalCallbackNotesCreated.Name = "txtTotalCallbackNotesCreated";
      this.txtTotalCallbackNotesCreated.Size = new SizeU(Unit.Cm(9.15999984741211), Unit.Cm(0.5080000162124634));
      this.txtTotalCallbackNotesCreated.Style.Font.Name = "Century Gothic";
      this.txtTotalCallbackNotesCreated.Style.Font.Size = Unit.Point(10.0);
      this.txtTotalCallbackNotesCreated.Value = componentResourceManager.GetString("txtTotalCallbackNotesCreated.Value");
      this.grphTasksStatusCount.Bindings.Add(new Binding("DataSource", "= Fields.CallbackNoteStatusCounts"));
      graphGroup1.Name = "ctgGrpTasksStatus";
      this.grphTasksStatusCount.CategoryGroups.Add(graphGroup1);
      this.grphTasksStatusCount.CoordinateSystems.Add((GraphCoordinateSystem) this.polarCoordinateSystem6);
      this.grphTasksStatusCount.DataSource = null;
      this.grphTasksStatusCount.Legend.Style.LineColor = Color.LightGray;
      this.grphTasksStatusCount.Legend.Style.LineWidth = Unit.Inch(0.0);
      this.grphTasksStatusCount.Location = new PointU(Unit.Cm(10.413999557495117), Unit.Cm(2.0320000648498535));
      this.grphTasksStatusCount.Name = "grphTasksStatusCount";
      this.grphTasksStatusCount.NoDataMessage = "";
      this.grphTasksStatusCount.NoDataStyle.BorderStyle.Default = BorderType.Dotted;
      this.grphTasksStatusCount.NoDataStyle.Color = Color.Firebrick;
      this.grphTasksStatusCount.NoDataStyle.Font.Name = "Century Gothic";
      this.grphTasksStatusCount.NoDataStyle.Font.Size = Unit.Point(11.0);
      this.grphTasksStatusCount.NoDataStyle.TextAlign = HorizontalAlign.Center;
      this.grphTasksStatusCount.NoDataStyle.VerticalAlign = VerticalAlign.Middle;
      this.grphTasksStatusCount.PlotAreaStyle.LineColor = Color.LightGray;
      this.grphTasksStatusCount.PlotAreaStyle.LineWidth = Unit.Inch(0.0);
      this.grphTasksStatusCount.Series.Add((GraphSeries) this.barSeries8);
      this.grphTasksStatusCount.SeriesGroups.Add(graphGroup2);
      this.grphTasksStatusCount.Size = new SizeU(Unit.Cm(8.87399959564209), Unit.Cm(5.5879998207092285));
      this.grphTasksStatusCount.Style.Font.Name = "Century Gothic";
      this.grphTasksStatusCount.Style.Font.Size = Unit.Point(9.0);
      this.grphTasksStatusCount.Style.Padding.Bottom = Unit.Pixel(10.0);
      this.grphTasksStatusCount.Style.Padding.Left = Unit.Pixel(10.0);
      this.grphTasksStatusCount.Style.Padding.Right = Unit.Pixel(10.0);
      this.grphTasksStatusCount.Style.Padding.Top = Unit.Pixel(10.0);
      graphTitle1.Position = GraphItemPosition.TopCenter;
      graphTitle1.Style.LineColor = Color.LightGray;
      graphTitle1.Style.LineWidth = Unit.Inch(0.0);
      graphTitle1.Style.Visible = false;
      graphTitle1.Text = "graph1";
      this.grphTasksStatusCount.Titles.Add(graphTitle1);
      this.polarCoordinateSystem6.AngularAxis = this.graphAxis52;
      this.polarCoordinateSystem6.Name = "polarCoordinateSystem6";
      this.polarCoordinateSystem6.RadialAxis = this.graphAxis51;
      this.graphAxis52.MajorGridLineStyle.LineColor = Color.LightGray;
      this.graphAxis52.MajorGridLineStyle.LineWidth = Unit.Pixel(1.0);
      this.graphAxis52.MinorGridLineStyle.LineColor = Color.LightGray;
      this.graphAxis52.MinorGridLineStyle.LineWidth = Unit.Pixel(1.0);
      this.graphAxis52.MinorGridLineStyle.Visible = false;
      this.graphAxis52.Name = "GraphAxis2";
      this.graphAxis52.Scale = (Scale) numericalScale1;
      this.graphAxis52.Style.Visible = false;
      this.graphAxis51.MajorGridLineStyle.LineColor = Color.LightGray;
      this.graphAxis51.MajorGridLineStyle.LineWidth = Unit.Pixel(1.0);
      this.graphAxis51.MinorGridLineStyle.LineColor = Color.LightGray;
      this.graphAxis51.MinorGridLineStyle.LineWidth = Unit.Pixel(1.0);
      this.graphAxis51.MinorGridLineStyle.Visible = false;
      this.graphAxis51.Name = "GraphAxis1";
      categoryScale1.SpacingSlotCount = 0.0;
      this.graphAxis51.Scale = (Scale) categoryScale1;
      this.graphAxis51.Style.Visible = false;
      this.barSeries8.ArrangeMode = GraphSeriesArrangeMode.Stacked100;
      this.barSeries8.CategoryGroup = graphGroup1;
      this.barSeries8.CoordinateSystem = (GraphCoordinateSystem) this.polarCoordinateSystem6;
      this.barSeries8.DataPointLabel = "= Fields.Total";
      this.barSeries8.LegendItem.Value = "= Fields.Value";
      graphGroup2.Groupings.Add(new Grouping("= Fields.Value"));
      graphGroup2.Name = "srsGrpTaskStatus";
      this.barSeries8.SeriesGroup = graphGroup2;
      this.barSeries8.X = "= Fields.Total";
      this.panelCallbackNotesAverageHandlingTime.Items.AddRange(new ReportItemBase[4]
      {
        (ReportItemBase) this.txtCallbackNotesAverageHandlingTimeDescription,
        (ReportItemBase) this.txtCallbackNotesAverageHandlingTimeTitle,
        (ReportItemBase) this.shape8,
        (ReportItemBase) this.tblCallbackNotesAverageHandlingTime
      });
      this.panelCallbackNotesAverageHandlingTime.Location = new PointU(Unit.Inch(0.0), Unit.Inch(61.16600036621094));
      this.panelCallbackNotesAverageHandlingTime.Name = "panelCallbackNotesAverageHandlingTime";
      this.panelCallbackNotesAverageHandlingTime.Size = new SizeU(Unit.Cm(19.570999145507812), Unit.Cm(5.334000110626221));
      this.txtCallbackNotesAverageHandlingTimeDescription.Location = new PointU(Unit.Cm(0.23800000548362732), Unit.Cm(0.9789999723434448));
      this.txtCallbackNotesAverageHandlingTimeDescription.Name = "txtCallbackNotesAverageHandlingTimeDescription";
      this.txtCallbackNotesAverageHandlingTimeDescription.Size = new SizeU(Unit.Cm(19.049999237060547), Unit.Cm(0.5450000166893005));
      this.txtCallbackNotesAverageHandlingTimeDescription.Style.Font.Name = "Century Gothic";
      this.txtCallbackNotesAverageHandlingTimeDescription.Style.Font.Size = Unit.Point(9.0);
      this.txtCallbackNotesAverageHandlingTimeDescription.Value = "<span style=\"font-size: 13px\"><span style=\"font-size: 9pt\"><p>De terugbelnotities die in deze periode zijn afgehandeld, duurden van aanmaak tot afhandeling gemiddeld:</p></span></span>";
      this.txtCallbackNotesAverageHandlingTimeTitle.Location = new PointU(Unit.Inch(0.09399999678134918), Unit.Inch(0.08299999684095383));
      this.txtCallbackNotesAverageHandlingTimeTitle.Name = "txtCallbackNotesAverageHandlingTimeTitle";
      this.txtCallbackNotesAverageHandlingTimeTitle.Size = new SizeU(Unit.Inch(7.474999904632568), Unit.Inch(0.20000000298023224));
      this.txtCallbackNotesAverageHandlingTimeTitle.Style.Color = Color.FromArgb(176, 21, 19);
      this.txtCallbackNotesAverageHandlingTimeTitle.Style.Font.Size = Unit.Point(14.0);
      this.txtCallbackNotesAverageHandlingTimeTitle.Style.Font.Strikeout = false;
      this.txtCallbackNotesAverageHandlingTimeTitle.Style.Font.Underline = false;
      this.txtCallbackNotesAverageHandlingTimeTitle.Style.VerticalAlign = VerticalAlign.Bottom;
      this.txtCallbackNotesAverageHandlingTimeTitle.Value = "Callback notes average handling time";
      this.shape8.Location = new PointU(Unit.Cm(0.0), Unit.Cm(0.7620000243186951));
      this.shape8.Name = "shape8";
      this.shape8.ShapeType = (Telerik.Reporting.Drawing.Shapes.ShapeBase) new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
      this.shape8.Size = new SizeU(Unit.Cm(19.558000564575195), Unit.Inch(0.07199999690055847));
      this.shape8.Style.BackgroundColor = SystemColors.AppWorkspace;
      this.shape8.Style.Color = Color.FromArgb(176, 21, 19);
      this.tblCallbackNotesAverageHandlingTime.Bindings.Add(new Binding("DataSource", "= Fields.CallbackNoteHandlingTime"));
      this.tblCallbackNotesAverageHandlingTime.Body.Columns.Add(new TableBodyColumn(Unit.Cm(5.239999771118164)));
      this.tblCallbackNotesAverageHandlingTime.Body.Columns.Add(new TableBodyColumn(Unit.Cm(5.239999771118164)));
      this.tblCallbackNotesAverageHandlingTime.Body.Columns.Add(new TableBodyColumn(Unit.Cm(5.239999771118164)));
      this.tblCallbackNotesAverageHandlingTime.Body.Columns.Add(new TableBodyColumn(Unit.Cm(3.249999761581421)));
      this.tblCallbackNotesAverageHandlingTime.Body.Rows.Add(new TableBodyRow(Unit.Cm(0.8199998736381531)));
      this.tblCallbackNotesAverageHandlingTime.Body.Rows.Add(new TableBodyRow(Unit.Cm(0.4970000386238098)));
      this.tblCallbackNotesAverageHandlingTime.Body.SetCellContent(0, 0, (ReportItem) this.textBox63);
      this.tblCallbackNotesAverageHandlingTime.Body.SetCellContent(0, 1, (ReportItem) this.textBox64);
      this.tblCallbackNotesAverageHandlingTime.Body.SetCellContent(0, 2, (ReportItem) this.textBox65);
      this.tblCallbackNotesAverageHandlingTime.Body.SetCellContent(0, 3, (ReportItem) this.textBox69);
      this.tblCallbackNotesAverageHandlingTime.Body.SetCellContent(1, 0, (ReportItem) this.textBox93);
      this.tblCallbackNotesAverageHandlingTime.Body.SetCellContent(1, 1, (ReportItem) this.txtCallbackNotesWithinTimePercentage);
      this.tblCallbackNotesAverageHandlingTime.Body.SetCellContent(1, 2, (ReportItem) this.txtCallbackNotesOutsideTimePercentage);
      this.tblCallbackNotesAverageHandlingTime.Body.SetCellContent(1, 3, (ReportItem) this.textBox97);
      tableGroup11.ReportItem = (ReportItem) this.textBox66;
      tableGroup12.ReportItem = (ReportItem) this.textBox67;
      tableGroup13.ReportItem = (ReportItem) this.textBox68;
      tableGroup14.Name = "group4";
      tableGroup14.ReportItem = (ReportItem) this.textBox62;
      this.tblCallbackNotesAverageHandlingTime.ColumnGroups.Add(tableGroup11);
      this.tblCallbackNotesAverageHandlingTime.ColumnGroups.Add(tableGroup12);
      this.tblCallbackNotesAverageHandlingTime.ColumnGroups.Add(tableGroup13);
      this.tblCallbackNotesAverageHandlingTime.ColumnGroups.Add(tableGroup14);
      this.tblCallbackNotesAverageHandlingTime.Items.AddRange(new ReportItemBase[12]
      {
        (ReportItemBase) this.textBox63,
        (ReportItemBase) this.textBox64,
        (ReportItemBase) this.textBox65,
        (ReportItemBase) this.textBox69,
        (ReportItemBase) this.textBox93,
        (ReportItemBase) this.txtCallbackNotesWithinTimePercentage,
        (ReportItemBase) this.txtCallbackNotesOutsideTimePercentage,
        (ReportItemBase) this.textBox97,
        (ReportItemBase) this.textBox66,
        (ReportItemBase) this.textBox67,
        (ReportItemBase) this.textBox68,
        (ReportItemBase) this.textBox62
      });
      this.tblCallbackNotesAverageHandlingTime.Location = new PointU(Unit.Cm(0.2540000081062317), Unit.Cm(1.777999997138977));
      this.tblCallbackNotesAverageHandlingTime.Name = "tblCallbackNotesAverageHandlingTime";
      tableGroup17.Name = "group6";
      tableGroup18.Name = "group7";
      tableGroup16.ChildGroups.Add(tableGroup17);
      tableGroup16.ChildGroups.Add(tableGroup18);
      tableGroup16.Groupings.Add(new Grouping((string) null));
      tableGroup16.Name = "Detail";
      this.tblCallbackNotesAverageHandlingTime.RowGroups.Add(tableGroup16);
      this.tblCallbackNotesAverageHandlingTime.Size = new SizeU(Unit.Cm(18.969999313354492), Unit.Cm(2.5869998931884766));
      this.tblCallbackNotesAverageHandlingTime.Style.BorderColor.Bottom = Color.LightGray;
      this.tblCallbackNotesAverageHandlingTime.Style.BorderColor.Default = Color.Transparent;
      this.tblCallbackNotesAverageHandlingTime.Style.BorderStyle.Bottom = BorderType.Dotted;
    }
  }
}
