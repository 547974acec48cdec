using System.ComponentModel;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;

namespace Dorneno.Kcs.Reports.Native
{
    /// <summary>
    /// Summary description for LocationQuarterlyReport.
    /// </summary>
    public partial class LocationQuarterlyReport
        : Telerik.Reporting.Report
    {

        #region Component Designer generated code
        /// <summary>
        /// Required method for telerik Reporting designer support
        /// - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeCallbackAttemptsCasesAndPopularProducts()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LocationQuarterlyReport));
            Telerik.Reporting.Drawing.FormattingRule formattingRule1 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule2 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.TableGroup tableGroup1 = new Telerik.Reporting.TableGroup();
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
            Telerik.Reporting.GraphGroup graphGroup1 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphTitle graphTitle6 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.CategoryScale categoryScale1 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale1 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.GraphGroup graphGroup2 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.TableGroup tableGroup17 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup18 = new Telerik.Reporting.TableGroup();
            // 
            // textBox178
            // 
            formattingRule1.Filters.Add(new Telerik.Reporting.Filter("= Fields.IsQuestion", FilterOperator.Equal, "true"));
            formattingRule1.Style.Font.Bold = true;
            this.textBox178.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule1});
            this.textBox178.KeepTogether = false;
            this.textBox178.Name = "textBox178";
            this.textBox178.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.2206313610076904D), Telerik.Reporting.Drawing.Unit.Cm(0.8326413035392761D));
            this.textBox178.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox178.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox178.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox178.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox178.Style.Font.Name = "Century Gothic";
            this.textBox178.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox178.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox178.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox178.StyleName = "Normal.TableBody";
            this.textBox178.Value = "= Fields.Total";
            // 
            // textBox176
            // 
            formattingRule2.Filters.Add(new Telerik.Reporting.Filter("= Fields.IsQuestion", FilterOperator.Equal, "true"));
            formattingRule2.Style.Font.Bold = true;
            this.textBox176.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule2});
            this.textBox176.Format = "{0:0.00}";
            this.textBox176.KeepTogether = false;
            this.textBox176.Name = "textBox176";
            this.textBox176.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.640416383743286D), Telerik.Reporting.Drawing.Unit.Cm(0.8326413035392761D));
            this.textBox176.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox176.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox176.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox176.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox176.Style.Font.Name = "Century Gothic";
            this.textBox176.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox176.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox176.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox176.StyleName = "Normal.TableBody";
            this.textBox176.Value = "= Fields.Percentage";
            // 
            // txtContactPerQuestionTotalCaption
            // 
            this.txtContactPerQuestionTotalCaption.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(11.689505577087402D));
            this.txtContactPerQuestionTotalCaption.Name = "txtContactPerQuestionTotalCaption";
            this.txtContactPerQuestionTotalCaption.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(0.5080015659332275D));
            this.txtContactPerQuestionTotalCaption.Style.Font.Name = "Century Gothic";
            this.txtContactPerQuestionTotalCaption.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            this.txtContactPerQuestionTotalCaption.Value = resources.GetString("txtContactPerQuestionTotalCaption.Value");
            // 
            // panelCallbackNotesAverageHandlingTime
            // 
            this.panelCallbackNotesAverageHandlingTime.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtCallbackNotesAverageHandlingTimeDescription,
            this.txtCallbackNotesAverageHandlingTimeTitle,
            this.shape8,
            this.tblCallbackNotesAverageHandlingTime});
            this.panelCallbackNotesAverageHandlingTime.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(67.3465347290039D));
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
            this.txtCallbackNotesAverageHandlingTimeDescription.Value = "<span style=\"font-size: 13px\"><span style=\"font-size: 9pt\"><p>De terugbelnotities " +
    "die in deze periode zijn afgehandeld, duurden van aanmaak tot afhandeling gemid" +
    "deld:</p></span></span>";
            // 
            // txtCallbackNotesAverageHandlingTimeTitle
            // 
            this.txtCallbackNotesAverageHandlingTimeTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.083333335816860199D));
            this.txtCallbackNotesAverageHandlingTimeTitle.Name = "txtCallbackNotesAverageHandlingTimeTitle";
            this.txtCallbackNotesAverageHandlingTimeTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtCallbackNotesAverageHandlingTimeTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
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
            this.shape8.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape8.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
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
            tableGroup4.Name = "group4";
            tableGroup1.ChildGroups.Add(tableGroup4);
            tableGroup1.ReportItem = this.textBox79;
            tableGroup5.Name = "group5";
            tableGroup3.ChildGroups.Add(tableGroup5);
            tableGroup3.Name = "group3";
            tableGroup3.ReportItem = this.textBox80;
            tableGroup6.Name = "group6";
            tableGroup7.ChildGroups.Add(tableGroup6);
            tableGroup7.Name = "group2";
            tableGroup7.ReportItem = this.textBox81;
            tableGroup8.Name = "group7";
            tableGroup9.ChildGroups.Add(tableGroup8);
            tableGroup9.Name = "group";
            tableGroup9.ReportItem = this.textBox82;
            tableGroup10.Name = "group8";
            tableGroup11.ChildGroups.Add(tableGroup10);
            tableGroup11.ReportItem = this.textBox83;
            this.tblCallbackNotesAverageHandlingTime.ColumnGroups.Add(tableGroup1);
            this.tblCallbackNotesAverageHandlingTime.ColumnGroups.Add(tableGroup3);
            this.tblCallbackNotesAverageHandlingTime.ColumnGroups.Add(tableGroup7);
            this.tblCallbackNotesAverageHandlingTime.ColumnGroups.Add(tableGroup9);
            this.tblCallbackNotesAverageHandlingTime.ColumnGroups.Add(tableGroup11);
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
            this.tblCallbackNotesAverageHandlingTime.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblCallbackNotesAverageHandlingTime.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblCallbackNotesAverageHandlingTime.NoDataStyle.Font.Name = "Century Gothic";
            this.tblCallbackNotesAverageHandlingTime.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblCallbackNotesAverageHandlingTime.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblCallbackNotesAverageHandlingTime.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            tableGroup12.Name = "group1";
            tableGroup13.ChildGroups.Add(tableGroup12);
            tableGroup13.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup13.Name = "Detail";
            this.tblCallbackNotesAverageHandlingTime.RowGroups.Add(tableGroup13);
            this.tblCallbackNotesAverageHandlingTime.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(18.94426155090332D), Telerik.Reporting.Drawing.Unit.Cm(1.7780038118362427D));
            this.tblCallbackNotesAverageHandlingTime.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblCallbackNotesAverageHandlingTime.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblCallbackNotesAverageHandlingTime.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblCallbackNotesAverageHandlingTime.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblCallbackNotesAverageHandlingTime.Style.Font.Name = "Century Gothic";
            this.tblCallbackNotesAverageHandlingTime.StyleName = "Normal.TableNormal";
            // 
            // textBox64
            // 
            this.textBox64.Name = "textBox64";
            this.textBox64.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.8225793838500977D), Telerik.Reporting.Drawing.Unit.Cm(0.8401557803153992D));
            this.textBox64.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox64.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox64.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox64.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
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
            this.textBox74.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox74.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox74.Style.Font.Name = "Century Gothic";
            this.textBox74.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox74.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox74.StyleName = "Normal.TableBody";
            this.textBox74.Value = "= Fields.Total";
            // 
            // textBox75
            // 
            this.textBox75.Name = "textBox75";
            this.textBox75.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.8205211162567139D), Telerik.Reporting.Drawing.Unit.Cm(0.8401557803153992D));
            this.textBox75.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox75.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox75.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox75.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox75.Style.Font.Name = "Century Gothic";
            this.textBox75.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox75.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox75.StyleName = "Normal.TableBody";
            this.textBox75.Value = "= Fields.Total3 + \'          \' + Fields.Total4";
            // 
            // textBox76
            // 
            this.textBox76.Name = "textBox76";
            this.textBox76.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.8205211162567139D), Telerik.Reporting.Drawing.Unit.Cm(0.8401557803153992D));
            this.textBox76.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox76.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox76.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox76.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox76.Style.Font.Name = "Century Gothic";
            this.textBox76.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox76.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox76.StyleName = "Normal.TableBody";
            this.textBox76.Value = "= Fields.Total1 + \'          \' + Fields.Total2";
            // 
            // textBox78
            // 
            this.textBox78.Name = "textBox78";
            this.textBox78.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.8205211162567139D), Telerik.Reporting.Drawing.Unit.Cm(0.8401557803153992D));
            this.textBox78.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox78.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox78.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox78.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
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
            this.panelCallbackFailedAttempts.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(69.24652862548828D));
            this.panelCallbackFailedAttempts.Name = "panelCallbackFailedAttempts";
            this.panelCallbackFailedAttempts.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(5.8419880867004395D));
            // 
            // txtCallbackFailedAttemptsDescription
            // 
            this.txtCallbackFailedAttemptsDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(1.0212942361831665D));
            this.txtCallbackFailedAttemptsDescription.Name = "txtCallbackFailedAttemptsDescription";
            this.txtCallbackFailedAttemptsDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtCallbackFailedAttemptsDescription.Style.Font.Name = "Century Gothic";
            this.txtCallbackFailedAttemptsDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtCallbackFailedAttemptsDescription.Value = "Failed attempts description";
            // 
            // txtCallbackFailedAttemptsTitle
            // 
            this.txtCallbackFailedAttemptsTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.1000010147690773D));
            this.txtCallbackFailedAttemptsTitle.Name = "txtCallbackFailedAttemptsTitle";
            this.txtCallbackFailedAttemptsTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtCallbackFailedAttemptsTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtCallbackFailedAttemptsTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtCallbackFailedAttemptsTitle.Style.Font.Strikeout = false;
            this.txtCallbackFailedAttemptsTitle.Style.Font.Underline = false;
            this.txtCallbackFailedAttemptsTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtCallbackFailedAttemptsTitle.Value = "Callback failed attempts";
            // 
            // shape9
            // 
            this.shape9.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.8043355941772461D));
            this.shape9.Name = "shape9";
            this.shape9.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape9.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape9.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape9.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // txtTotalFailedAttempts
            // 
            this.txtTotalFailedAttempts.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2539999485015869D), Telerik.Reporting.Drawing.Unit.Cm(4.063989639282227D));
            this.txtTotalFailedAttempts.Name = "txtTotalFailedAttempts";
            this.txtTotalFailedAttempts.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(6.1090826988220215D), Telerik.Reporting.Drawing.Unit.Cm(0.5080015659332275D));
            this.txtTotalFailedAttempts.Style.Font.Name = "Century Gothic";
            this.txtTotalFailedAttempts.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            this.txtTotalFailedAttempts.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.txtTotalFailedAttempts.Value = "Total failed attempts";
            // 
            // txtTotalFailedAttemptsCount
            // 
            this.txtTotalFailedAttemptsCount.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(1.7780001163482666D), Telerik.Reporting.Drawing.Unit.Cm(4.598653316497803D));
            this.txtTotalFailedAttemptsCount.Name = "txtTotalFailedAttemptsCount";
            this.txtTotalFailedAttemptsCount.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.0480003356933594D), Telerik.Reporting.Drawing.Unit.Cm(1.0159974098205566D));
            this.txtTotalFailedAttemptsCount.Style.Font.Bold = true;
            this.txtTotalFailedAttemptsCount.Style.Font.Name = "Century Gothic";
            this.txtTotalFailedAttemptsCount.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(15D);
            this.txtTotalFailedAttemptsCount.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.txtTotalFailedAttemptsCount.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.txtTotalFailedAttemptsCount.Value = "";
            // 
            // tblCallbackFailedAttempts
            // 
            this.tblCallbackFailedAttempts.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Inch(1.100000023841858D)));
            this.tblCallbackFailedAttempts.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Inch(0.18550677597522736D)));
            this.tblCallbackFailedAttempts.Body.SetCellContent(0, 0, this.textBox70);
            tableGroup14.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Location"));
            tableGroup14.Name = "columnGroup";
            tableGroup14.ReportItem = this.textBox71;
            this.tblCallbackFailedAttempts.ColumnGroups.Add(tableGroup14);
            this.tblCallbackFailedAttempts.Corner.SetCellContent(0, 0, this.textBox72);
            this.tblCallbackFailedAttempts.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox70,
            this.textBox71,
            this.textBox72,
            this.textBox73});
            this.tblCallbackFailedAttempts.KeepTogether = false;
            this.tblCallbackFailedAttempts.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.10416666418313980D), Telerik.Reporting.Drawing.Unit.Inch(0.89999896287918091D));
            this.tblCallbackFailedAttempts.Name = "tblCallbackFailedAttempts";
            this.tblCallbackFailedAttempts.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblCallbackFailedAttempts.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblCallbackFailedAttempts.NoDataStyle.Font.Name = "Century Gothic";
            this.tblCallbackFailedAttempts.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblCallbackFailedAttempts.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblCallbackFailedAttempts.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            tableGroup15.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            tableGroup15.Name = "rowGroup";
            tableGroup15.ReportItem = this.textBox73;
            this.tblCallbackFailedAttempts.RowGroups.Add(tableGroup15);
            this.tblCallbackFailedAttempts.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.200000047683716D), Telerik.Reporting.Drawing.Unit.Inch(0.3999989926815033D));
            this.tblCallbackFailedAttempts.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblCallbackFailedAttempts.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblCallbackFailedAttempts.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblCallbackFailedAttempts.Style.Font.Name = "Century Gothic";
            this.tblCallbackFailedAttempts.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.tblCallbackFailedAttempts.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblCallbackFailedAttempts.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // 
            // textBox70
            // 
            this.textBox70.Name = "textBox70";
            this.textBox70.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.100000023841858D), Telerik.Reporting.Drawing.Unit.Inch(0.18550677597522736D));
            this.textBox70.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox70.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox70.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox70.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.textBox70.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox70.Value = "= Fields.Value";
            // 
            // textBox72
            // 
            this.textBox72.Name = "textBox72";
            this.textBox72.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.100000023841858D), Telerik.Reporting.Drawing.Unit.Inch(0.21449220180511475D));
            this.textBox72.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox72.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            this.textBox72.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox72.Value = "Reason";
            // 
            // panelTotalCreatedCasesDocuments
            // 
            this.panelTotalCreatedCasesDocuments.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtTotalCreatedCasesDocumentsDescription,
            this.txtTotalCreatedCasesDocumentsTitle,
            this.shape10,
            this.grphCreatedCasesDocumentsCount,
            this.tblTotalCreatedCasesDocuments});
            this.panelTotalCreatedCasesDocuments.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(71.54666900634766D));
            this.panelTotalCreatedCasesDocuments.Name = "panelTotalCreatedCasesDocuments";
            this.panelTotalCreatedCasesDocuments.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(12.699993133544922D));
            // 
            // txtTotalCreatedCasesDocumentsDescription
            // 
            this.txtTotalCreatedCasesDocumentsDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(1.0212942361831665D));
            this.txtTotalCreatedCasesDocumentsDescription.Name = "txtTotalCreatedCasesDocumentsDescription";
            this.txtTotalCreatedCasesDocumentsDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtTotalCreatedCasesDocumentsDescription.Style.Font.Name = "Century Gothic";
            this.txtTotalCreatedCasesDocumentsDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtTotalCreatedCasesDocumentsDescription.Value = "Created cases/documents description";
            // 
            // txtTotalCreatedCasesDocumentsTitle
            // 
            this.txtTotalCreatedCasesDocumentsTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.1000010147690773D));
            this.txtTotalCreatedCasesDocumentsTitle.Name = "txtTotalCreatedCasesDocumentsTitle";
            this.txtTotalCreatedCasesDocumentsTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtTotalCreatedCasesDocumentsTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtTotalCreatedCasesDocumentsTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtTotalCreatedCasesDocumentsTitle.Style.Font.Strikeout = false;
            this.txtTotalCreatedCasesDocumentsTitle.Style.Font.Underline = false;
            this.txtTotalCreatedCasesDocumentsTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtTotalCreatedCasesDocumentsTitle.Value = "Number of created cases/documents";
            // 
            // shape10
            // 
            this.shape10.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.8043355941772461D));
            this.shape10.Name = "shape10";
            this.shape10.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape10.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape10.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape10.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // grphCreatedCasesDocumentsCount
            // 
            graphGroup1.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Location"));
            graphGroup1.Name = "ctgGrpCasesDocuments";
            this.grphCreatedCasesDocumentsCount.CategoryGroups.Add(graphGroup1);
            this.grphCreatedCasesDocumentsCount.CoordinateSystems.Add(this.cartesianCoordinateSystem16);
            this.grphCreatedCasesDocumentsCount.DataSource = null;
            this.grphCreatedCasesDocumentsCount.Legend.Position = Telerik.Reporting.GraphItemPosition.BottomCenter;
            this.grphCreatedCasesDocumentsCount.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphCreatedCasesDocumentsCount.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphCreatedCasesDocumentsCount.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.35444217920303345D), Telerik.Reporting.Drawing.Unit.Cm(3.8525166511535645D));
            this.grphCreatedCasesDocumentsCount.Name = "grphCreatedCasesDocumentsCount";
            this.grphCreatedCasesDocumentsCount.NoDataMessage = "";
            this.grphCreatedCasesDocumentsCount.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.grphCreatedCasesDocumentsCount.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphCreatedCasesDocumentsCount.NoDataStyle.Font.Name = "Century Gothic";
            this.grphCreatedCasesDocumentsCount.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphCreatedCasesDocumentsCount.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphCreatedCasesDocumentsCount.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphCreatedCasesDocumentsCount.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphCreatedCasesDocumentsCount.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphCreatedCasesDocumentsCount.Series.Add(this.barSeries8);
            this.grphCreatedCasesDocumentsCount.SeriesGroups.Add(graphGroup2);
            this.grphCreatedCasesDocumentsCount.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(18.958396911621094D), Telerik.Reporting.Drawing.Unit.Cm(8.381994247436523D));
            this.grphCreatedCasesDocumentsCount.Style.Font.Name = "Century Gothic";
            this.grphCreatedCasesDocumentsCount.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.grphCreatedCasesDocumentsCount.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphCreatedCasesDocumentsCount.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphCreatedCasesDocumentsCount.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphCreatedCasesDocumentsCount.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            graphTitle6.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphTitle6.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle6.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle6.Style.Visible = false;
            graphTitle6.Text = "graph2";
            this.grphCreatedCasesDocumentsCount.Titles.Add(graphTitle6);
            // 
            // cartesianCoordinateSystem16
            // 
            this.cartesianCoordinateSystem16.Name = "cartesianCoordinateSystem16";
            this.cartesianCoordinateSystem16.XAxis = this.graphAxis85;
            this.cartesianCoordinateSystem16.YAxis = this.graphAxis86;
            // 
            // graphAxis85
            // 
            this.graphAxis85.LabelAngle = 315;
            this.graphAxis85.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis85.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis85.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis85.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis85.MinorGridLineStyle.Visible = false;
            this.graphAxis85.Name = "GraphAxis1";
            this.graphAxis85.Scale = categoryScale1;
            // 
            // graphAxis86
            // 
            this.graphAxis86.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis86.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis86.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis86.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis86.MinorGridLineStyle.Visible = false;
            this.graphAxis86.Name = "GraphAxis2";
            this.graphAxis86.Scale = numericalScale1;
            // 
            // barSeries8
            // 
            this.barSeries8.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked;
            this.barSeries8.CategoryGroup = graphGroup1;
            this.barSeries8.CoordinateSystem = this.cartesianCoordinateSystem16;
            this.barSeries8.LegendItem.Value = "= Fields.Period";
            this.barSeries8.SeriesGroup = graphGroup2;
            this.barSeries8.Y = "= (Fields.Value)";
            // 
            // graphGroup2
            // 
            graphGroup2.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            graphGroup2.Name = "srsGrpCasesDocuments";
            graphGroup2.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Period", Telerik.Reporting.SortDirection.Asc));
            // 
            // tblTotalCreatedCasesDocuments
            // 
            this.tblTotalCreatedCasesDocuments.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(6.339415073394775D)));
            this.tblTotalCreatedCasesDocuments.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6349999904632568D)));
            this.tblTotalCreatedCasesDocuments.Body.SetCellContent(0, 0, this.textBox77);
            tableGroup17.Name = "tableGroup2";
            this.tblTotalCreatedCasesDocuments.ColumnGroups.Add(tableGroup17);
            this.tblTotalCreatedCasesDocuments.ColumnHeadersPrintOnEveryPage = true;
            this.tblTotalCreatedCasesDocuments.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox77});
            this.tblTotalCreatedCasesDocuments.KeepTogether = false;
            this.tblTotalCreatedCasesDocuments.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2645833194255829D), Telerik.Reporting.Drawing.Unit.Cm(2.3285140991210938D));
            this.tblTotalCreatedCasesDocuments.Name = "tblTotalCreatedCasesDocuments";
            this.tblTotalCreatedCasesDocuments.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblTotalCreatedCasesDocuments.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblTotalCreatedCasesDocuments.NoDataStyle.Font.Name = "Century Gothic";
            this.tblTotalCreatedCasesDocuments.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblTotalCreatedCasesDocuments.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblTotalCreatedCasesDocuments.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            tableGroup18.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup18.Name = "detailTableGroup";
            this.tblTotalCreatedCasesDocuments.RowGroups.Add(tableGroup18);
            this.tblTotalCreatedCasesDocuments.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(6.339415073394775D), Telerik.Reporting.Drawing.Unit.Cm(0.6349999904632568D));
            this.tblTotalCreatedCasesDocuments.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblTotalCreatedCasesDocuments.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblTotalCreatedCasesDocuments.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblTotalCreatedCasesDocuments.Style.Font.Name = "Century Gothic";
            this.tblTotalCreatedCasesDocuments.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.tblTotalCreatedCasesDocuments.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblTotalCreatedCasesDocuments.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // 
            // textBox77
            // 
            this.textBox77.Name = "textBox77";
            this.textBox77.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(6.3394155502319336D), Telerik.Reporting.Drawing.Unit.Cm(0.6349999904632568D));
            // 
            // panelPopularProducts
            // 
            this.panelPopularProducts.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtPopularProductsDescription,
            this.txtPopularProductsTitle,
            this.shape11,
            this.grphPopularProducts});
            this.panelPopularProducts.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(76.77401733398438D));
            this.panelPopularProducts.Name = "panelPopularProducts";
            this.panelPopularProducts.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(16.256004333496094D));
            // 
            // txtPopularProductsDescription
            // 
            this.txtPopularProductsDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(0.9789583086967468D));
            this.txtPopularProductsDescription.Name = "txtPopularProductsDescription";
            this.txtPopularProductsDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtPopularProductsDescription.Style.Font.Name = "Century Gothic";
            this.txtPopularProductsDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtPopularProductsDescription.Value = "Popular products description";
            // 
            // txtPopularProductsTitle
            // 
            this.txtPopularProductsTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.083333335816860199D));
            this.txtPopularProductsTitle.Name = "txtPopularProductsTitle";
            this.txtPopularProductsTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtPopularProductsTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtPopularProductsTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtPopularProductsTitle.Style.Font.Strikeout = false;
            this.txtPopularProductsTitle.Style.Font.Underline = false;
            this.txtPopularProductsTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtPopularProductsTitle.Value = "Popular products";
            // 
            // shape11
            // 
            this.shape11.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7619996666908264D));
            this.shape11.Name = "shape11";
            this.shape11.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape11.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape11.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape11.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));

        }
        #endregion
    }
}
