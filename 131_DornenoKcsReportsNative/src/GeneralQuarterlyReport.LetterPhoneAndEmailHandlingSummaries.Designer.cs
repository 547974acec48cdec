#pragma warning disable 1591

namespace Dorneno.Kcs.Reports.Native
{
    public partial class GeneralQuarterlyReport : Telerik.Reporting.Report
    {
        #region Component Designer generated code
        /// <summary>
        /// Required method for telerik Reporting designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeLetterPhoneAndEmailHandlingSummaries()
        {
            Telerik.Reporting.Drawing.FormattingRule formattingRule117 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.TableGroup tableGroup3 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup4 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup5 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup6 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup7 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup8 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup9 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup10 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.Drawing.FormattingRule formattingRule118 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.TableGroup tableGroup11 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup12 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup13 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup14 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup15 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup16 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.Drawing.FormattingRule formattingRule119 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.TableGroup tableGroup17 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup18 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup19 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup20 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup21 = new Telerik.Reporting.TableGroup();
            // 
            // textBox319
            // 
            formattingRule117.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsTotal", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule117.Style.Font.Bold = true;
            this.textBox319.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule117});
            this.textBox319.Name = "textBox319";
            this.textBox319.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.244520425796509), Telerik.Reporting.Drawing.Unit.Cm(0.68262535333633423));
            this.textBox319.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox319.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox319.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox319.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox319.Style.Font.Name = "Century Gothic";
            this.textBox319.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox319.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox319.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox319.StyleName = "Normal.TableBody";
            this.textBox319.Value = "= Fields.EmployeeName";
            // 
            // textBox320
            // 
            this.textBox320.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule117});
            this.textBox320.Name = "textBox320";
            this.textBox320.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.3604881763458252), Telerik.Reporting.Drawing.Unit.Cm(0.68262535333633423));
            this.textBox320.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox320.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox320.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox320.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox320.Style.Font.Name = "Century Gothic";
            this.textBox320.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox320.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox320.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox320.StyleName = "Normal.TableBody";
            this.textBox320.Value = "= Fields.AverageTotalTime";
            // 
            // textBox321
            // 
            this.textBox321.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule117});
            this.textBox321.Name = "textBox321";
            this.textBox321.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.7933235168457031), Telerik.Reporting.Drawing.Unit.Cm(0.68262535333633423));
            this.textBox321.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox321.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox321.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox321.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox321.Style.Font.Name = "Century Gothic";
            this.textBox321.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox321.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox321.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox321.StyleName = "Normal.TableBody";
            this.textBox321.Value = "= Fields.TotalSession";
            // 
            // textBox322
            // 
            this.textBox322.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule117});
            this.textBox322.Name = "textBox322";
            this.textBox322.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.9380137920379639), Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979));
            this.textBox322.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox322.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox322.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox322.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox322.Style.Font.Name = "Century Gothic";
            this.textBox322.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox322.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox322.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox322.StyleName = "Normal.TableBody";
            this.textBox322.Value = "= Fields.AveragePerHour";
            // 
            // textBox323
            // 
            this.textBox323.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule117});
            this.textBox323.Name = "textBox323";
            this.textBox323.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.1602599620819092), Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979));
            this.textBox323.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox323.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox323.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox323.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox323.Style.Font.Name = "Century Gothic";
            this.textBox323.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox323.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox323.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox323.StyleName = "Normal.TableBody";
            this.textBox323.Value = "= Fields.AverageParkedTime";
            // 
            // textBox324
            // 
            this.textBox324.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule117});
            this.textBox324.Name = "textBox324";
            this.textBox324.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.6100544929504395), Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979));
            this.textBox324.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox324.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox324.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox324.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox324.Style.Font.Name = "Century Gothic";
            this.textBox324.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox324.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox324.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox324.StyleName = "Normal.TableBody";
            this.textBox324.Value = "= Fields.AverageHandlingTime";
            // 
            // txtLetterWiseEmployeeSummaryTitle
            // 
            this.txtLetterWiseEmployeeSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.10743103176355362), Telerik.Reporting.Drawing.Unit.Inch(7.3192873001098633));
            this.txtLetterWiseEmployeeSummaryTitle.Name = "txtLetterWiseEmployeeSummaryTitle";
            this.txtLetterWiseEmployeeSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4750390052795410), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895));
            this.txtLetterWiseEmployeeSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtLetterWiseEmployeeSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtLetterWiseEmployeeSummaryTitle.Style.Font.Strikeout = false;
            this.txtLetterWiseEmployeeSummaryTitle.Style.Font.Underline = false;
            this.txtLetterWiseEmployeeSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtLetterWiseEmployeeSummaryTitle.Value = "Letter-wise employee\'s summary";
            // 
            // txtLetterWiseEmployeeSummaryDescription
            // 
            this.txtLetterWiseEmployeeSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.25170814990997314), Telerik.Reporting.Drawing.Unit.Cm(19.352989196777344));
            this.txtLetterWiseEmployeeSummaryDescription.Name = "txtLetterWiseEmployeeSummaryDescription";
            this.txtLetterWiseEmployeeSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059));
            this.txtLetterWiseEmployeeSummaryDescription.Style.Font.Name = "Century Gothic";
            this.txtLetterWiseEmployeeSummaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtLetterWiseEmployeeSummaryDescription.Value = "Letter-wise employee\'s summary description";
            // 
            // shape32
            // 
            this.shape32.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.018874816596508026), Telerik.Reporting.Drawing.Unit.Cm(19.120155334472656));
            this.shape32.Name = "shape32";
            this.shape32.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape32.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195), Telerik.Reporting.Drawing.Unit.Inch(0.072004638612270355));
            this.shape32.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape32.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // tblLetterWiseEmployeeSummary
            // 
            this.tblLetterWiseEmployeeSummary.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.EmployeeLetterWiseSummary"));
            this.tblLetterWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.244520425796509)));
            this.tblLetterWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.7933235168457031)));
            this.tblLetterWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.360487937927246)));
            this.tblLetterWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.6100540161132812)));
            this.tblLetterWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.1602594852447510)));
            this.tblLetterWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.9380135536193848)));
            this.tblLetterWiseEmployeeSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.68262535333633423)));
            this.tblLetterWiseEmployeeSummary.Body.SetCellContent(0, 0, this.textBox83);
            this.tblLetterWiseEmployeeSummary.Body.SetCellContent(0, 2, this.textBox86);
            this.tblLetterWiseEmployeeSummary.Body.SetCellContent(0, 1, this.textBox299);
            this.tblLetterWiseEmployeeSummary.Body.SetCellContent(0, 5, this.textBox300);
            this.tblLetterWiseEmployeeSummary.Body.SetCellContent(0, 4, this.textBox301);
            this.tblLetterWiseEmployeeSummary.Body.SetCellContent(0, 3, this.textBox302);
            tableGroup3.ReportItem = this.textBox303;
            tableGroup4.Name = "group3";
            tableGroup4.ReportItem = this.textBox304;
            tableGroup5.ReportItem = this.textBox305;
            tableGroup7.Name = "group11";
            tableGroup7.ReportItem = this.textBox306;
            tableGroup8.Name = "group10";
            tableGroup8.ReportItem = this.textBox307;
            tableGroup9.Name = "group9";
            tableGroup9.ReportItem = this.textBox308;
            this.tblLetterWiseEmployeeSummary.ColumnGroups.Add(tableGroup3);
            this.tblLetterWiseEmployeeSummary.ColumnGroups.Add(tableGroup4);
            this.tblLetterWiseEmployeeSummary.ColumnGroups.Add(tableGroup5);
            this.tblLetterWiseEmployeeSummary.ColumnGroups.Add(tableGroup7);
            this.tblLetterWiseEmployeeSummary.ColumnGroups.Add(tableGroup8);
            this.tblLetterWiseEmployeeSummary.ColumnGroups.Add(tableGroup9);
            this.tblLetterWiseEmployeeSummary.ColumnHeadersPrintOnEveryPage = true;
            this.tblLetterWiseEmployeeSummary.DataSource = null;
            this.tblLetterWiseEmployeeSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox83,
            this.textBox86,
            this.textBox299,
            this.textBox300,
            this.textBox301,
            this.textBox302,
            this.textBox303,
            this.textBox304,
            this.textBox305,
            this.textBox306,
            this.textBox307,
            this.textBox308});
            this.tblLetterWiseEmployeeSummary.KeepTogether = false;
            this.tblLetterWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.018874816596508026), Telerik.Reporting.Drawing.Unit.Cm(20.644155502319336));
            this.tblLetterWiseEmployeeSummary.Name = "tblLetterWiseEmployeeSummary";
            this.tblLetterWiseEmployeeSummary.NoDataMessage = "";
            this.tblLetterWiseEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblLetterWiseEmployeeSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblLetterWiseEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblLetterWiseEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblLetterWiseEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblLetterWiseEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            tableGroup10.Name = "group1";
            tableGroup6.ChildGroups.Add(tableGroup10);
            tableGroup6.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup6.Name = "Detail";
            this.tblLetterWiseEmployeeSummary.RowGroups.Add(tableGroup6);
            this.tblLetterWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.106658935546875), Telerik.Reporting.Drawing.Unit.Cm(1.4446253776550293));
            this.tblLetterWiseEmployeeSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblLetterWiseEmployeeSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblLetterWiseEmployeeSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblLetterWiseEmployeeSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblLetterWiseEmployeeSummary.Style.Font.Name = "Century Gothic";
            this.tblLetterWiseEmployeeSummary.StyleName = "Normal.TableNormal";
            // 
            // textBox83
            // 
            formattingRule118.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsTotal", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule118.Style.Font.Bold = true;
            this.textBox83.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule118});
            this.textBox83.Name = "textBox83";
            this.textBox83.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.244520425796509), Telerik.Reporting.Drawing.Unit.Cm(0.68262535333633423));
            this.textBox83.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox83.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox83.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox83.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox83.Style.Font.Name = "Century Gothic";
            this.textBox83.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox83.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox83.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox83.StyleName = "Normal.TableBody";
            this.textBox83.Value = "= Fields.EmployeeName";
            // 
            // textBox86
            // 
            this.textBox86.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule118});
            this.textBox86.Name = "textBox86";
            this.textBox86.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.3604881763458252), Telerik.Reporting.Drawing.Unit.Cm(0.68262535333633423));
            this.textBox86.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox86.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox86.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox86.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox86.Style.Font.Name = "Century Gothic";
            this.textBox86.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox86.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox86.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox86.StyleName = "Normal.TableBody";
            this.textBox86.Value = "= Fields.AverageTotalTime";
            // 
            // textBox299
            // 
            this.textBox299.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule118});
            this.textBox299.Name = "textBox299";
            this.textBox299.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.7933235168457031), Telerik.Reporting.Drawing.Unit.Cm(0.68262535333633423));
            this.textBox299.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox299.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox299.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox299.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox299.Style.Font.Name = "Century Gothic";
            this.textBox299.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox299.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox299.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox299.StyleName = "Normal.TableBody";
            this.textBox299.Value = "= Fields.TotalSession";
            // 
            // textBox300
            // 
            this.textBox300.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule118});
            this.textBox300.Name = "textBox300";
            this.textBox300.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.9380137920379639), Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979));
            this.textBox300.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox300.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox300.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox300.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox300.Style.Font.Name = "Century Gothic";
            this.textBox300.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox300.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox300.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox300.StyleName = "Normal.TableBody";
            this.textBox300.Value = "= Fields.AveragePerHour";
            // 
            // textBox301
            // 
            this.textBox301.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule118});
            this.textBox301.Name = "textBox301";
            this.textBox301.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.1602599620819092), Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979));
            this.textBox301.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox301.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox301.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox301.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox301.Style.Font.Name = "Century Gothic";
            this.textBox301.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox301.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox301.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox301.StyleName = "Normal.TableBody";
            this.textBox301.Value = "= Fields.AverageParkedTime";
            // 
            // textBox302
            // 
            this.textBox302.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule118});
            this.textBox302.Name = "textBox302";
            this.textBox302.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.6100544929504395), Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979));
            this.textBox302.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox302.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox302.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox302.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox302.Style.Font.Name = "Century Gothic";
            this.textBox302.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox302.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox302.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox302.StyleName = "Normal.TableBody";
            this.textBox302.Value = "= Fields.AverageHandlingTime";
            // 
            // txtEmployeeEmailHandlingDescription
            // 
            this.txtEmployeeEmailHandlingDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.3226947784423828), Telerik.Reporting.Drawing.Unit.Cm(23.46196746826172));
            this.txtEmployeeEmailHandlingDescription.Name = "txtEmployeeEmailHandlingDescription";
            this.txtEmployeeEmailHandlingDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059));
            this.txtEmployeeEmailHandlingDescription.Style.Font.Name = "Century Gothic";
            this.txtEmployeeEmailHandlingDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtEmployeeEmailHandlingDescription.Value = "Employee wise email handlng summary description";
            // 
            // shape40
            // 
            this.shape40.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.0898614376783371), Telerik.Reporting.Drawing.Unit.Cm(23.22913360595703));
            this.shape40.Name = "shape40";
            this.shape40.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape40.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195), Telerik.Reporting.Drawing.Unit.Inch(0.072004638612270355));
            this.shape40.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape40.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // tblEmployeeEmailHandling
            // 
            this.tblEmployeeEmailHandling.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.EmployeeWiseEmailHandlingData"));
            this.tblEmployeeEmailHandling.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(7.4355239868164062)));
            this.tblEmployeeEmailHandling.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.1166667938232422)));
            this.tblEmployeeEmailHandling.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.7458236217498779)));
            this.tblEmployeeEmailHandling.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.0589900016784668)));
            this.tblEmployeeEmailHandling.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979)));
            this.tblEmployeeEmailHandling.Body.SetCellContent(0, 0, this.textBox337);
            this.tblEmployeeEmailHandling.Body.SetCellContent(0, 3, this.textBox342);
            this.tblEmployeeEmailHandling.Body.SetCellContent(0, 2, this.textBox346);
            this.tblEmployeeEmailHandling.Body.SetCellContent(0, 1, this.textBox370);
            tableGroup11.ReportItem = this.textBox352;
            tableGroup13.Name = "group29";
            tableGroup13.ReportItem = this.textBox369;
            tableGroup14.Name = "group3";
            tableGroup14.ReportItem = this.textBox367;
            tableGroup15.ReportItem = this.textBox368;
            this.tblEmployeeEmailHandling.ColumnGroups.Add(tableGroup11);
            this.tblEmployeeEmailHandling.ColumnGroups.Add(tableGroup13);
            this.tblEmployeeEmailHandling.ColumnGroups.Add(tableGroup14);
            this.tblEmployeeEmailHandling.ColumnGroups.Add(tableGroup15);
            this.tblEmployeeEmailHandling.ColumnHeadersPrintOnEveryPage = true;
            this.tblEmployeeEmailHandling.DataSource = null;
            this.tblEmployeeEmailHandling.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox337,
            this.textBox342,
            this.textBox346,
            this.textBox370,
            this.textBox352,
            this.textBox369,
            this.textBox367,
            this.textBox368});
            this.tblEmployeeEmailHandling.KeepTogether = false;
            this.tblEmployeeEmailHandling.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.0898614376783371), Telerik.Reporting.Drawing.Unit.Cm(24.75313377380371));
            this.tblEmployeeEmailHandling.Name = "tblEmployeeEmailHandling";
            this.tblEmployeeEmailHandling.NoDataMessage = "";
            this.tblEmployeeEmailHandling.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblEmployeeEmailHandling.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblEmployeeEmailHandling.NoDataStyle.Font.Name = "Century Gothic";
            this.tblEmployeeEmailHandling.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblEmployeeEmailHandling.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblEmployeeEmailHandling.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            tableGroup16.Name = "group1";
            tableGroup12.ChildGroups.Add(tableGroup16);
            tableGroup12.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup12.Name = "Detail";
            this.tblEmployeeEmailHandling.RowGroups.Add(tableGroup12);
            this.tblEmployeeEmailHandling.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.357004165649414), Telerik.Reporting.Drawing.Unit.Cm(1.4446254968643188));
            this.tblEmployeeEmailHandling.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblEmployeeEmailHandling.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblEmployeeEmailHandling.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblEmployeeEmailHandling.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblEmployeeEmailHandling.Style.Font.Name = "Century Gothic";
            this.tblEmployeeEmailHandling.StyleName = "Normal.TableNormal";
            // 
            // textBox337
            // 
            formattingRule119.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsTotal", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule119.Style.Font.Bold = true;
            this.textBox337.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule119});
            this.textBox337.Name = "textBox337";
            this.textBox337.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.4355230331420898), Telerik.Reporting.Drawing.Unit.Cm(0.68262535333633423));
            this.textBox337.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox337.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox337.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox337.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox337.Style.Font.Name = "Century Gothic";
            this.textBox337.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox337.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox337.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox337.StyleName = "Normal.TableBody";
            this.textBox337.Value = "= Fields.EmployeeName";
            // 
            // textBox342
            // 
            this.textBox342.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule119});
            this.textBox342.Name = "textBox342";
            this.textBox342.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.0589876174926758), Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979));
            this.textBox342.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox342.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox342.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox342.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox342.Style.Font.Name = "Century Gothic";
            this.textBox342.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox342.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox342.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox342.StyleName = "Normal.TableBody";
            this.textBox342.Value = "= Fields.HandlingPerSecond";
            // 
            // textBox346
            // 
            this.textBox346.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule119});
            this.textBox346.Name = "textBox346";
            this.textBox346.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.7458233833312988), Telerik.Reporting.Drawing.Unit.Cm(0.68262535333633423));
            this.textBox346.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox346.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox346.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox346.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox346.Style.Font.Name = "Century Gothic";
            this.textBox346.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox346.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox346.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox346.StyleName = "Normal.TableBody";
            this.textBox346.Value = "= Fields.HandlingPerHour";
            // 
            // textBox370
            // 
            this.textBox370.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule119});
            this.textBox370.Name = "textBox370";
            this.textBox370.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.1166667938232422), Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979));
            this.textBox370.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox370.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox370.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox370.Style.Font.Name = "Century Gothic";
            this.textBox370.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox370.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox370.StyleName = "Normal.TableBody";
            this.textBox370.Value = "= Fields.HandledEmailCount";
            // 
            // txtEmployeeEmailHandlingTitle
            // 
            this.txtEmployeeEmailHandlingTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.13537852466106415), Telerik.Reporting.Drawing.Unit.Inch(8.9369955062866211));
            this.txtEmployeeEmailHandlingTitle.Name = "txtEmployeeEmailHandlingTitle";
            this.txtEmployeeEmailHandlingTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4750390052795410), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895));
            this.txtEmployeeEmailHandlingTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtEmployeeEmailHandlingTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtEmployeeEmailHandlingTitle.Style.Font.Strikeout = false;
            this.txtEmployeeEmailHandlingTitle.Style.Font.Underline = false;
            this.txtEmployeeEmailHandlingTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtEmployeeEmailHandlingTitle.Value = "Employee wise email handling summary";
            // 
            // panel1
            // 
            this.panel1.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.panelContactHandlingLetter,
            this.panelLetterContactSummary,
            this.panelLetterHandlingSummary});
            this.panel1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.01679077185690403), Telerik.Reporting.Drawing.Unit.Inch(33.74015426635742));
            this.panel1.Name = "panel1";
            this.panel1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.835962295532227), Telerik.Reporting.Drawing.Unit.Cm(19.499994277954102));
            // 
            // panelContactHandlingLetter
            // 
            this.panelContactHandlingLetter.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.tblLetterCount,
            this.shape15,
            this.txtLetterCountTableTitle,
            this.txtLetterCountTableDescription,
            this.graphLetterCount});
            this.panelContactHandlingLetter.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.00530268345028162), Telerik.Reporting.Drawing.Unit.Inch(0.083256021142005920));
            this.panelContactHandlingLetter.Name = "panelContactHandlingLetter";
            this.panelContactHandlingLetter.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656), Telerik.Reporting.Drawing.Unit.Cm(7.8999967575073242));
            // 
            // tblLetterCount
            // 
            this.tblLetterCount.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.LetterCountForTable"));
            this.tblLetterCount.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.4661912918090820)));
            this.tblLetterCount.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.3468270301818848)));
            this.tblLetterCount.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.9313328266143799)));
            this.tblLetterCount.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.68262547254562378)));
            this.tblLetterCount.Body.SetCellContent(0, 0, this.textBox96);
            this.tblLetterCount.Body.SetCellContent(0, 1, this.textBox98);
            this.tblLetterCount.Body.SetCellContent(0, 2, this.textBox99);
            tableGroup17.ReportItem = this.textBox100;
            tableGroup18.ReportItem = this.textBox101;
            tableGroup20.Name = "group27";
            tableGroup20.ReportItem = this.textBox102;
            this.tblLetterCount.ColumnGroups.Add(tableGroup17);
            this.tblLetterCount.ColumnGroups.Add(tableGroup18);
            this.tblLetterCount.ColumnGroups.Add(tableGroup20);
            this.tblLetterCount.DataSource = null;
            this.tblLetterCount.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox96,
            this.textBox98,
            this.textBox99,
            this.textBox100,
            this.textBox101,
            this.textBox102});
            this.tblLetterCount.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213), Telerik.Reporting.Drawing.Unit.Cm(2.3230428695678711));
            this.tblLetterCount.Name = "tblLetterCount";
            tableGroup21.Name = "group1";
            tableGroup19.ChildGroups.Add(tableGroup21);
            tableGroup19.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup19.Name = "Detail";
            this.tblLetterCount.RowGroups.Add(tableGroup19);
            this.tblLetterCount.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(9.7443513870239258), Telerik.Reporting.Drawing.Unit.Cm(1.4446258544921875));
            this.tblLetterCount.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblLetterCount.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblLetterCount.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblLetterCount.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblLetterCount.Style.Font.Name = "Century Gothic";
            this.tblLetterCount.StyleName = "Normal.TableNormal";
            // 
            // textBox96
            // 
            this.textBox96.Name = "textBox96";
            this.textBox96.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.4661905765533447), Telerik.Reporting.Drawing.Unit.Cm(0.68262588977813721));
            this.textBox96.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox96.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox96.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox96.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox96.Style.Font.Name = "Century Gothic";
            this.textBox96.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox96.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox96.StyleName = "Normal.TableBody";
            this.textBox96.Value = "= Fields.TotalReceived";
            // 
            // textBox98
            // 
            this.textBox98.Name = "textBox98";
            this.textBox98.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.3468265533447266), Telerik.Reporting.Drawing.Unit.Cm(0.68262571096420288));
            this.textBox98.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox98.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox98.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox98.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox98.Style.Font.Name = "Century Gothic";
            this.textBox98.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox98.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox98.StyleName = "Normal.TableBody";
            this.textBox98.Value = "= Fields.TotalHandled";
            // 
            // textBox99
            // 
            this.textBox99.Name = "textBox99";
            this.textBox99.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.9313330650329590), Telerik.Reporting.Drawing.Unit.Cm(0.6826258301734924));
            this.textBox99.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox99.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox99.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox99.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox99.Style.Font.Name = "Century Gothic";
            this.textBox99.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox99.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox99.StyleName = "Normal.TableBody";
            this.textBox99.Value = "= Fields.TotalPending";
            // 
            // shape15
            // 
            this.shape15.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7620012760162354));
            this.shape15.Name = "shape15";
            this.shape15.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape15.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195), Telerik.Reporting.Drawing.Unit.Inch(0.072004638612270355));
            this.shape15.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape15.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // txtLetterCountTableTitle
            // 
            this.txtLetterCountTableTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375), Telerik.Reporting.Drawing.Unit.Inch(0.091667175292968750));
            this.txtLetterCountTableTitle.Name = "txtLetterCountTableTitle";
            this.txtLetterCountTableTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4750390052795410), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895));
            this.txtLetterCountTableTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtLetterCountTableTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
        }
        #endregion
    }
}

#pragma warning restore 1591
