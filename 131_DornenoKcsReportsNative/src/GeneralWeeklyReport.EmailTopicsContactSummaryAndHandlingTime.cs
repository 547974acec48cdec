namespace Dorneno.Kcs.Reports.Native
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using Telerik.Reporting;
    using Telerik.Reporting.Drawing;

    /// <summary>
    /// Summary description for GeneralWeeklyReport.
    /// </summary>
    public partial class GeneralWeeklyReport : Telerik.Reporting.Report
    {
        /// <summary>
        /// Required method for telerik Reporting designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeEmailTopicsContactSummaryAndHandlingTime()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralWeeklyReport));
            Telerik.Reporting.TableGroup tableGroup46 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup47 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup48 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup49 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup50 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup51 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup52 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup53 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup54 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup55 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup56 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup57 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.Drawing.FormattingRule formattingRule2 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.TableGroup tableGroup58 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup59 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup60 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup61 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup62 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.GraphGroup graphGroup4 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphTitle graphTitle4 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.NumericalScale numericalScale4 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale4 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.GraphGroup graphGroup5 = new Telerik.Reporting.GraphGroup();

            this.tblPhoneInsights.Style.Font.Name = "Century Gothic";
            this.tblPhoneInsights.StyleName = "Normal.TableNormal";
            this.textBox311.KeepTogether = true;
            this.textBox311.Name = "textBox311";
            this.textBox311.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.37745475769043d), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895d));
            this.textBox311.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox311.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox311.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox311.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox311.Style.Font.Name = "Century Gothic";
            this.textBox311.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox311.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox311.StyleName = "Normal.TableBody";
            this.textBox311.Value = "= Fields.CallingTime";
            this.textBox312.KeepTogether = true;
            this.textBox312.Name = "textBox312";
            this.textBox312.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.222499847412109d), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895d));
            this.textBox312.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox312.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox312.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox312.Style.Font.Name = "Century Gothic";
            this.textBox312.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox312.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox312.StyleName = "Normal.TableBody";
            this.textBox312.Value = "= Fields.HoldTime";
            this.textBox313.KeepTogether = true;
            this.textBox313.Name = "textBox313";
            this.textBox313.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.227668523788452d), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895d));
            this.textBox313.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox313.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox313.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox313.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox313.Style.Font.Name = "Century Gothic";
            this.textBox313.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox313.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox313.StyleName = "Normal.TableBody";
            this.textBox313.Value = "= Fields.AfterWorkTime";
            this.textBox314.Name = "textBox314";
            this.textBox314.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.608665943145752d), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895d));
            this.textBox314.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox314.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox314.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox314.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox314.Style.Font.Name = "Century Gothic";
            this.textBox314.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox314.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox314.StyleName = "Normal.TableBody";
            this.textBox314.Value = "= Fields.HandlingTime";
            this.textBox315.KeepTogether = true;
            this.textBox315.Name = "textBox315";
            this.textBox315.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.7144994735717773d), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895d));
            this.textBox315.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox315.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox315.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox315.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox315.Style.Font.Name = "Century Gothic";
            this.textBox315.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox315.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox315.StyleName = "Normal.TableBody";
            this.textBox315.Value = "= Fields.TalkingTime";

            this.panelEmail.Items.AddRange(new Telerik.Reporting.ReportItemBase[]{this.panelEmailMetric,
                                    this.panelEmailContactSummary,
                                    this.panelHandlingTimeEmail,
                                    this.panelEmailHandlingSummary,
                                    this.panelEmailWorking,
                                    this.panelCompletedEmail});
            this.panelEmail.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0d), Telerik.Reporting.Drawing.Unit.Inch(18.449254989624023d));
            this.panelEmail.Name = "panelEmail";
            this.panelEmail.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.618898391723633d), Telerik.Reporting.Drawing.Unit.Cm(37.29999542236328d));

            this.panelEmailMetric.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                this.txtEmailDescription,
                this.txtEmailTitle,
                this.shape14,
                this.txtEmailTopicTotal,
                this.tblEmailTopic
            });
            this.panelEmailMetric.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0d), Telerik.Reporting.Drawing.Unit.Inch(4.885225296020508d));
            this.panelEmailMetric.Name = "panelEmailMetric";
            this.panelEmailMetric.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656d), Telerik.Reporting.Drawing.Unit.Cm(5.5879979133605957d));

            this.txtEmailDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213d), Telerik.Reporting.Drawing.Unit.Cm(0.9789583086967468d));
            this.txtEmailDescription.Name = "txtEmailDescription";
            this.txtEmailDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812d), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059d));
            this.txtEmailDescription.Style.Font.Name = "Century Gothic";
            this.txtEmailDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9d);
            this.txtEmailDescription.Value = "<span style=\"font-size: 13px\"><span style=\"font-size: 9pt\">Email section description</span></span>";

            this.txtEmailTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375d), Telerik.Reporting.Drawing.Unit.Inch(0.0833333358168602d));
            this.txtEmailTitle.Name = "txtEmailTitle";
            this.txtEmailTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541d), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895d));
            this.txtEmailTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtEmailTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14d);
            this.txtEmailTitle.Style.Font.Strikeout = false;
            this.txtEmailTitle.Style.Font.Underline = false;
            this.txtEmailTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtEmailTitle.Value = "Emails";

            this.shape14.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0d), Telerik.Reporting.Drawing.Unit.Cm(0.7619996666908264d));
            this.shape14.Name = "shape14";
            this.shape14.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape14.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195d), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036d));
            this.shape14.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape14.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));

            this.txtEmailTopicTotal.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213d), Telerik.Reporting.Drawing.Unit.Cm(4.064008712768555d));
            this.txtEmailTopicTotal.Name = "txtEmailTopicTotal";
            this.txtEmailTopicTotal.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(10.937875747680664d), Telerik.Reporting.Drawing.Unit.Cm(0.5080015659332275d));
            this.txtEmailTopicTotal.Style.Font.Name = "Century Gothic";
            this.txtEmailTopicTotal.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10d);
            this.txtEmailTopicTotal.Value = resources.GetString("txtEmailTopicTotal.Value");

            this.tblEmailTopic.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.EmailsPerDay"));
            this.tblEmailTopic.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(5.461000442504883d)));
            this.tblEmailTopic.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(5.461000442504883d)));
            this.tblEmailTopic.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.7619994878768921d)));
            this.tblEmailTopic.Body.SetCellContent(0, 0, this.textBox91);
            this.tblEmailTopic.Body.SetCellContent(0, 1, this.textBox92);
            tableGroup46.ReportItem = this.textBox90;
            tableGroup47.ReportItem = this.textBox94;
            this.tblEmailTopic.ColumnGroups.Add(tableGroup46);
            this.tblEmailTopic.ColumnGroups.Add(tableGroup47);
            this.tblEmailTopic.DataSource = null;
            this.tblEmailTopic.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                this.textBox91,
                this.textBox92,
                this.textBox90,
                this.textBox94
            });
            this.tblEmailTopic.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2539999485015869d), Telerik.Reporting.Drawing.Unit.Cm(2.312662363052368d));
            this.tblEmailTopic.Name = "tblEmailTopic";
            tableGroup48.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup48.Name = "Detail";
            this.tblEmailTopic.RowGroups.Add(tableGroup48);
            this.tblEmailTopic.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(10.922000885009766d), Telerik.Reporting.Drawing.Unit.Cm(1.5239989757537842d));
            this.tblEmailTopic.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblEmailTopic.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblEmailTopic.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblEmailTopic.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblEmailTopic.Style.Font.Name = "Century Gothic";
            this.tblEmailTopic.StyleName = "Normal.TableNormal";
            this.textBox91.KeepTogether = false;
            this.textBox91.Name = "textBox91";
            this.textBox91.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(5.461000442504883d), Telerik.Reporting.Drawing.Unit.Cm(0.7619994878768921d));
            this.textBox91.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox91.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox91.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox91.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox91.Style.Font.Name = "Century Gothic";
            this.textBox91.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox91.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox91.StyleName = "Normal.TableBody";
            this.textBox91.Value = "= Fields.Period";
            this.textBox92.KeepTogether = false;
            this.textBox92.Name = "textBox92";
            this.textBox92.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(5.461000442504883d), Telerik.Reporting.Drawing.Unit.Cm(0.7619994878768921d));
            this.textBox92.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox92.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox92.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox92.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox92.Style.Font.Name = "Century Gothic";
            this.textBox92.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox92.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox92.StyleName = "Normal.TableBody";
            this.textBox92.Value = "= Fields.Value";

            this.panelEmailContactSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                this.txtEmailContactSummaryDescription,
                this.txtEmailContactSummary,
                this.shape28,
                this.tblEmailContactSummary
            });
            this.panelEmailContactSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.01045328751206398d), Telerik.Reporting.Drawing.Unit.Inch(10.869476318359375d));
            this.panelEmailContactSummary.Name = "panelEmailContactSummary";
            this.panelEmailContactSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195d), Telerik.Reporting.Drawing.Unit.Cm(4.3915286064147949d));
            // 
            // txtEmailContactSummaryDescription
            // 
            this.txtEmailContactSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213d), Telerik.Reporting.Drawing.Unit.Cm(0.9789583086967468d));
            this.txtEmailContactSummaryDescription.Name = "txtEmailContactSummaryDescription";
            this.txtEmailContactSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812d), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059d));
            this.txtEmailContactSummaryDescription.Style.Font.Name = "Century Gothic";
            this.txtEmailContactSummaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9d);
            this.txtEmailContactSummaryDescription.Value = "<span style=\"font-size: 13px\"><span style=\"font-size: 9pt\">Email section description</span></span>";
            // 
            // txtEmailContactSummary
            // 
            this.txtEmailContactSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375d), Telerik.Reporting.Drawing.Unit.Inch(0.0833333358168602d));
            this.txtEmailContactSummary.Name = "txtEmailContactSummary";
            this.txtEmailContactSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541d), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895d));
            this.txtEmailContactSummary.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtEmailContactSummary.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14d);
            this.txtEmailContactSummary.Style.Font.Strikeout = false;
            this.txtEmailContactSummary.Style.Font.Underline = false;
            this.txtEmailContactSummary.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtEmailContactSummary.Value = "Email contact summary";
            // 
            // shape28
            // 
            this.shape28.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0d), Telerik.Reporting.Drawing.Unit.Cm(0.7619996666908264d));
            this.shape28.Name = "shape28";
            this.shape28.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape28.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195d), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036d));
            this.shape28.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape28.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // tblEmailContactSummary
            // 
            this.tblEmailContactSummary.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.EmailContactSummary"));
            this.tblEmailContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(6.885181427001953d)));
            this.tblEmailContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.3064892292022705d)));
            this.tblEmailContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.327655553817749d)));
            this.tblEmailContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.121279716491699d)));
            this.tblEmailContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.9999998807907104d)));
            this.tblEmailContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.048154830932617d)));
            this.tblEmailContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.767166256904602d)));
            this.tblEmailContactSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826253533363342d)));
            this.tblEmailContactSummary.Body.SetCellContent(0, 0, this.textBox215);
            this.tblEmailContactSummary.Body.SetCellContent(0, 5, this.textBox223);
            this.tblEmailContactSummary.Body.SetCellContent(0, 3, this.textBox224);
            this.tblEmailContactSummary.Body.SetCellContent(0, 2, this.textBox225);
            this.tblEmailContactSummary.Body.SetCellContent(0, 1, this.textBox226);
            this.tblEmailContactSummary.Body.SetCellContent(0, 4, this.textBox247);
            this.tblEmailContactSummary.Body.SetCellContent(0, 6, this.textBox248);
            tableGroup49.ReportItem = this.textBox233;
            tableGroup50.Name = "group3";
            tableGroup50.ReportItem = this.textBox236;
            tableGroup51.Name = "group2";
            tableGroup51.ReportItem = this.textBox244;
            tableGroup52.Name = "group";
            tableGroup52.ReportItem = this.textBox245;
            tableGroup53.Name = "group18";
            tableGroup53.ReportItem = this.textBox249;
            tableGroup54.ReportItem = this.textBox246;
            tableGroup55.Name = "group17";
            tableGroup55.ReportItem = this.textBox214;
            this.tblEmailContactSummary.ColumnGroups.Add(tableGroup49);
            this.tblEmailContactSummary.ColumnGroups.Add(tableGroup50);
            this.tblEmailContactSummary.ColumnGroups.Add(tableGroup51);
            this.tblEmailContactSummary.ColumnGroups.Add(tableGroup52);
            this.tblEmailContactSummary.ColumnGroups.Add(tableGroup53);
            this.tblEmailContactSummary.ColumnGroups.Add(tableGroup54);
            this.tblEmailContactSummary.ColumnGroups.Add(tableGroup55);
            this.tblEmailContactSummary.DataSource = null;
            this.tblEmailContactSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                this.textBox215,
                this.textBox223,
                this.textBox224,
                this.textBox225,
                this.textBox226,
                this.textBox247,
                this.textBox248,
                this.textBox233,
                this.textBox236,
                this.textBox244,
                this.textBox245,
                this.textBox249,
                this.textBox246,
                this.textBox214});
            this.tblEmailContactSummary.KeepTogether = false;
            this.tblEmailContactSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.0426485575735569d), Telerik.Reporting.Drawing.Unit.Cm(2.200000047683716d));
            this.tblEmailContactSummary.Name = "tblEmailContactSummary";
            this.tblEmailContactSummary.NoDataMessage = "";
            this.tblEmailContactSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblEmailContactSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblEmailContactSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblEmailContactSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11d);
            this.tblEmailContactSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblEmailContactSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            tableGroup56.Name = "group1";
            tableGroup57.ChildGroups.Add(tableGroup56);
            tableGroup57.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup57.Name = "Detail";
            this.tblEmailContactSummary.RowGroups.Add(tableGroup57);
            this.tblEmailContactSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.4559268951416d), Telerik.Reporting.Drawing.Unit.Cm(1.4446253776550293d));
            this.tblEmailContactSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblEmailContactSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblEmailContactSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblEmailContactSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblEmailContactSummary.Style.Font.Name = "Century Gothic";
            this.tblEmailContactSummary.StyleName = "Normal.TableNormal";
            // 
            // textBox215
            // 
            formattingRule2.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsTotal", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule2.Style.Font.Bold = true;
            this.textBox215.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule2});
            this.textBox215.Name = "textBox215";
            this.textBox215.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(6.885183811187744d), Telerik.Reporting.Drawing.Unit.Cm(0.6826253533363342d));
            this.textBox215.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox215.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox215.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox215.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox215.Style.Font.Name = "Century Gothic";
            this.textBox215.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612d);
            this.textBox215.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox215.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox215.StyleName = "Normal.TableBody";
            this.textBox215.Value = "= Fields.Mailbox";
            // 
            // textBox223
            // 
            this.textBox223.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule2});
            this.textBox223.Name = "textBox223";
            this.textBox223.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.04815411567688d), Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979d));
            this.textBox223.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox223.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox223.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox223.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox223.Style.Font.Name = "Century Gothic";
            this.textBox223.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox223.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox223.StyleName = "Normal.TableBody";
            this.textBox223.Value = "= Fields.Column4";
            // 
            // textBox224
            // 
            this.textBox224.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule2});
            this.textBox224.Name = "textBox224";
            this.textBox224.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.121279716491699d), Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979d));
            this.textBox224.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox224.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox224.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox224.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox224.Style.Font.Name = "Century Gothic";
            this.textBox224.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox224.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox224.StyleName = "Normal.TableBody";
            this.textBox224.Value = "= Fields.Column2";
            // 
            // textBox225
            // 
            this.textBox225.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule2});
            this.textBox225.Name = "textBox225";
            this.textBox225.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.327655076980591d), Telerik.Reporting.Drawing.Unit.Cm(0.6826253533363342d));
            this.textBox225.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox225.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox225.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox225.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox225.Style.Font.Name = "Century Gothic";
            this.textBox225.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox225.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox225.StyleName = "Normal.TableBody";
            this.textBox225.Value = "= Fields.Column1";
            // 
            // textBox226
            // 
            this.textBox226.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule2});
            this.textBox226.Name = "textBox226";
            this.textBox226.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.3064897060394287d), Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979d));
            this.textBox226.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox226.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox226.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox226.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox226.Style.Font.Name = "Century Gothic";
            this.textBox226.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox226.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox226.StyleName = "Normal.TableBody";
            this.textBox226.Value = "= Fields.Worked";
            // 
            // textBox247
            // 
            this.textBox247.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule2});
            this.textBox247.Name = "textBox247";
            this.textBox247.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2d), Telerik.Reporting.Drawing.Unit.Cm(0.6826253533363342d));
            this.textBox247.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox247.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox247.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox247.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox247.Style.Font.Name = "Century Gothic";
            this.textBox247.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox247.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox247.StyleName = "Normal.TableBody";
            this.textBox247.Value = "= Fields.Column3";
            // 
            // textBox248
            // 
            this.textBox248.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule2});
            this.textBox248.Name = "textBox248";
            this.textBox248.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.7671661376953125d), Telerik.Reporting.Drawing.Unit.Cm(0.6826253533363342d));
            this.textBox248.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox248.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox248.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox248.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox248.Style.Font.Name = "Century Gothic";
            this.textBox248.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox248.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox248.StyleName = "Normal.TableBody";
            this.textBox248.Value = "= Fields.Column5";

            this.panelHandlingTimeEmail.Items.AddRange(new Telerik.Reporting.ReportItemBase[]{this.txtTotalEmailContacts,
                                    this.tblHandlingTimeEmail,
                                    this.grphHandlingTimeEmail,
                                    this.grphHandlingTimeEmail1,
                                    this.shape5,
                                    this.txtHandlingTimeEmailTitle,
                                    this.txtHandlingTimeEmailDescription});
            this.panelHandlingTimeEmail.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0d), Telerik.Reporting.Drawing.Unit.Inch(0d));
            this.panelHandlingTimeEmail.Name = "panelHandlingTimeEmail";
            this.panelHandlingTimeEmail.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656d), Telerik.Reporting.Drawing.Unit.Cm(12.10846996307373d));
 
            this.txtTotalEmailContacts.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213d), Telerik.Reporting.Drawing.Unit.Cm(4.042834281921387d));
            this.txtTotalEmailContacts.Name = "txtTotalEmailContacts";
            this.txtTotalEmailContacts.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.381875038146973d), Telerik.Reporting.Drawing.Unit.Cm(0.5080015659332275d));
            this.txtTotalEmailContacts.Style.Font.Name = "Century Gothic";
            this.txtTotalEmailContacts.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9d);
            this.txtTotalEmailContacts.Value = resources.GetString("txtTotalEmailContacts.Value");
            // 
            // tblHandlingTimeEmail
            // 
            this.tblHandlingTimeEmail.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerHandlingTimeNormTableDataForEmail"));
            this.tblHandlingTimeEmail.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.762524127960205d)));
            this.tblHandlingTimeEmail.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.3044931888580322d)));
            this.tblHandlingTimeEmail.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.6061489582061768d)));
            this.tblHandlingTimeEmail.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826257705688477d)));
            this.tblHandlingTimeEmail.Body.SetCellContent(0, 0, this.textBox47);
            this.tblHandlingTimeEmail.Body.SetCellContent(0, 1, this.textBox48);
            this.tblHandlingTimeEmail.Body.SetCellContent(0, 2, this.textBox49);
            tableGroup58.ReportItem = this.textBox59;
            tableGroup59.ReportItem = this.textBox60;
            tableGroup60.Name = "group2";
            tableGroup60.ReportItem = this.textBox61;
            this.tblHandlingTimeEmail.ColumnGroups.Add(tableGroup58);
            this.tblHandlingTimeEmail.ColumnGroups.Add(tableGroup59);
            this.tblHandlingTimeEmail.ColumnGroups.Add(tableGroup60);
            this.tblHandlingTimeEmail.DataSource = null;
            this.tblHandlingTimeEmail.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                this.textBox47,
                this.textBox48,
                this.textBox49,
                this.textBox59,
                this.textBox60,
                this.textBox61});
            this.tblHandlingTimeEmail.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213d), Telerik.Reporting.Drawing.Unit.Cm(2.323042869567871d));
            this.tblHandlingTimeEmail.Name = "tblHandlingTimeEmail";
            tableGroup62.Name = "group1";
            tableGroup61.ChildGroups.Add(tableGroup62);
            tableGroup61.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup61.Name = "Detail";
            this.tblHandlingTimeEmail.RowGroups.Add(tableGroup61);
            this.tblHandlingTimeEmail.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(9.673166275024414d), Telerik.Reporting.Drawing.Unit.Cm(1.4446263313293457d));
            this.tblHandlingTimeEmail.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblHandlingTimeEmail.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblHandlingTimeEmail.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblHandlingTimeEmail.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblHandlingTimeEmail.Style.Font.Name = "Century Gothic";
            this.tblHandlingTimeEmail.StyleName = "Normal.TableNormal";
            this.textBox47.Name = "textBox47";
            this.textBox47.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.762524366378784d), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581d));
            this.textBox47.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox47.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox47.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox47.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox47.Style.Font.Name = "Century Gothic";
            this.textBox47.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox47.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox47.StyleName = "Normal.TableBody";
            this.textBox47.Value = "= Fields.Value";
            this.textBox48.Name = "textBox48";
            this.textBox48.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.3044931888580322d), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581d));
            this.textBox48.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox48.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox48.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox48.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox48.Style.Font.Name = "Century Gothic";
            this.textBox48.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox48.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox48.StyleName = "Normal.TableBody";
            this.textBox48.Value = "= Fields.Value1";
            this.textBox49.Name = "textBox49";
            this.textBox49.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.606149196624756d), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581d));
            this.textBox49.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox49.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox49.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox49.Style.Font.Name = "Century Gothic";
            this.textBox49.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox49.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox49.StyleName = "Normal.TableBody";
            this.textBox49.Value = "= Fields.Value2";
            this.grphHandlingTimeEmail.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerHandlingTimeNormForEmail"));
            graphGroup4.Name = "ctgGrpEmailChannel";
            this.grphHandlingTimeEmail.CategoryGroups.Add(graphGroup4);
            this.grphHandlingTimeEmail.CoordinateSystems.Add(this.polarCoordinateSystem4);
            this.grphHandlingTimeEmail.DataSource = null;
            this.grphHandlingTimeEmail.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphHandlingTimeEmail.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0d);
            this.grphHandlingTimeEmail.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(10.265878677368164d), Telerik.Reporting.Drawing.Unit.Cm(2.016322612762451d));
            this.grphHandlingTimeEmail.Name = "grphHandlingTimeEmail";
            this.grphHandlingTimeEmail.NoDataMessage = "";
            this.grphHandlingTimeEmail.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.grphHandlingTimeEmail.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphHandlingTimeEmail.NoDataStyle.Font.Name = "Century Gothic";
            this.grphHandlingTimeEmail.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11d);
            this.grphHandlingTimeEmail.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphHandlingTimeEmail.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphHandlingTimeEmail.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphHandlingTimeEmail.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0d);
            this.grphHandlingTimeEmail.Series.Add(this.barSeries6);
            this.grphHandlingTimeEmail.SeriesGroups.Add(graphGroup5);
            this.grphHandlingTimeEmail.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(9.0063667297363281d), Telerik.Reporting.Drawing.Unit.Cm(4.5980663299560547d));
            this.grphHandlingTimeEmail.Style.Font.Name = "Century Gothic";
            this.grphHandlingTimeEmail.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9d);
            this.grphHandlingTimeEmail.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10d);
            this.grphHandlingTimeEmail.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10d);
            this.grphHandlingTimeEmail.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10d);
            this.grphHandlingTimeEmail.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10d);
            graphTitle4.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphTitle4.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle4.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0d);
            graphTitle4.Style.Visible = false;
            graphTitle4.Text = "graph2";
            this.grphHandlingTimeEmail.Titles.Add(graphTitle4);
            this.polarCoordinateSystem4.AngularAxis = this.graphAxis50;
            this.polarCoordinateSystem4.Name = "polarCoordinateSystem4";
            this.polarCoordinateSystem4.RadialAxis = this.graphAxis49;
            this.graphAxis50.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis50.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1d);
            this.graphAxis50.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis50.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1d);
            this.graphAxis50.MinorGridLineStyle.Visible = false;
            this.graphAxis50.Name = "GraphAxis2";
            this.graphAxis50.Scale = numericalScale4;
            this.graphAxis50.Style.Visible = false;
            this.graphAxis49.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis49.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1d);
            this.graphAxis49.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis49.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1d);
            this.graphAxis49.MinorGridLineStyle.Visible = false;
            this.graphAxis49.Name = "GraphAxis1";
            categoryScale4.SpacingSlotCount = 0d;
            this.graphAxis49.Scale = categoryScale4;
            this.graphAxis49.Style.Visible = false;
            this.barSeries6.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked100;
            this.barSeries6.CategoryGroup = graphGroup4;
            this.barSeries6.CoordinateSystem = this.polarCoordinateSystem4;
            this.barSeries6.DataPointLabel = "= Fields.Value";
            this.barSeries6.LegendItem.Value = "= Fields.Period";
            graphGroup5.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            graphGroup5.Name = "srsGrpEmailChannel";
            this.barSeries6.SeriesGroup = graphGroup5;
            this.barSeries6.X = "= Fields.Value";
            // 
            // grphHandlingTimeEmail1
            // 
            this.grphHandlingTimeEmail1.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerHandlingTimeForEmail"));
        }
    }
}
