namespace Dorneno.Kcs.Reports.Native
{
    partial class GeneralWeeklyReport
    {
        #region Component Designer generated code
        /// <summary>
        /// Required method for telerik Reporting designer support
        /// </summary>
        private void InitializeChannelEmailAndPhoneSummaries()
        {
            Telerik.Reporting.TableGroup tableGroup53 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup54 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup55 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup56 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup57 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup58 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup59 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup60 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup61 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup62 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup63 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup64 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.Drawing.FormattingRule formattingRule14 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule15 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.TableGroup tableGroup65 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup66 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup67 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup68 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup69 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup70 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup71 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup72 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.Drawing.FormattingRule formattingRule16 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.TableGroup tableGroup73 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup74 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup75 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup76 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup77 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup78 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup83 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup84 = new Telerik.Reporting.TableGroup();

            this.tblChannelWiseEmployeeSummary.Body.SetCellContent(0, 2, this.textBox253);
            this.tblChannelWiseEmployeeSummary.Body.SetCellContent(0, 1, this.textBox254);
            this.tblChannelWiseEmployeeSummary.Body.SetCellContent(0, 6, this.textBox256);
            this.tblChannelWiseEmployeeSummary.Body.SetCellContent(0, 5, this.textBox259);
            this.tblChannelWiseEmployeeSummary.Body.SetCellContent(0, 3, this.textBox265);
            this.tblChannelWiseEmployeeSummary.Body.SetCellContent(0, 7, this.textBox268);
            this.tblChannelWiseEmployeeSummary.Body.SetCellContent(0, 8, this.textBox269);
            this.tblChannelWiseEmployeeSummary.Body.SetCellContent(0, 9, this.textBox275);
            this.tblChannelWiseEmployeeSummary.Body.SetCellContent(0, 4, this.textBox276);
            tableGroup53.ReportItem = this.textBox277;
            tableGroup54.Name = "group3";
            tableGroup54.ReportItem = this.textBox278;
            tableGroup55.ReportItem = this.textBox279;
            tableGroup56.Name = "group11";
            tableGroup56.ReportItem = this.textBox280;
            tableGroup57.Name = "group22";
            tableGroup57.ReportItem = this.textBox281;
            tableGroup58.Name = "group10";
            tableGroup58.ReportItem = this.textBox282;
            tableGroup59.Name = "group9";
            tableGroup59.ReportItem = this.textBox283;
            tableGroup60.Name = "group19";
            tableGroup60.ReportItem = this.textBox284;
            tableGroup61.Name = "group21";
            tableGroup61.ReportItem = this.textBox285;
            tableGroup62.Name = "group20";
            tableGroup62.ReportItem = this.textBox286;
            this.tblChannelWiseEmployeeSummary.ColumnGroups.Add(tableGroup53);
            this.tblChannelWiseEmployeeSummary.ColumnGroups.Add(tableGroup54);
            this.tblChannelWiseEmployeeSummary.ColumnGroups.Add(tableGroup55);
            this.tblChannelWiseEmployeeSummary.ColumnGroups.Add(tableGroup56);
            this.tblChannelWiseEmployeeSummary.ColumnGroups.Add(tableGroup57);
            this.tblChannelWiseEmployeeSummary.ColumnGroups.Add(tableGroup58);
            this.tblChannelWiseEmployeeSummary.ColumnGroups.Add(tableGroup59);
            this.tblChannelWiseEmployeeSummary.ColumnGroups.Add(tableGroup60);
            this.tblChannelWiseEmployeeSummary.ColumnGroups.Add(tableGroup61);
            this.tblChannelWiseEmployeeSummary.ColumnGroups.Add(tableGroup62);
            this.tblChannelWiseEmployeeSummary.ColumnHeadersPrintOnEveryPage = true;
            this.tblChannelWiseEmployeeSummary.DataSource = null;
            this.tblChannelWiseEmployeeSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox252,
            this.textBox253,
            this.textBox254,
            this.textBox256,
            this.textBox259,
            this.textBox265,
            this.textBox268,
            this.textBox269,
            this.textBox275,
            this.textBox276,
            this.textBox277,
            this.textBox278,
            this.textBox279,
            this.textBox280,
            this.textBox281,
            this.textBox282,
            this.textBox283,
            this.textBox284,
            this.textBox285,
            this.textBox286});
            this.tblChannelWiseEmployeeSummary.KeepTogether = false;
            this.tblChannelWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.047821853309869766D), Telerik.Reporting.Drawing.Unit.Cm(7.053150653839111D));
            this.tblChannelWiseEmployeeSummary.Name = "tblChannelWiseEmployeeSummary";
            this.tblChannelWiseEmployeeSummary.NoDataMessage = "";
            this.tblChannelWiseEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblChannelWiseEmployeeSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblChannelWiseEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblChannelWiseEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblChannelWiseEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblChannelWiseEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            tableGroup64.Name = "group1";
            tableGroup63.ChildGroups.Add(tableGroup64);
            tableGroup63.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup63.Name = "Detail";
            this.tblChannelWiseEmployeeSummary.RowGroups.Add(tableGroup63);
            this.tblChannelWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.850282669067383D), Telerik.Reporting.Drawing.Unit.Cm(1.444625735282898D));
            this.tblChannelWiseEmployeeSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblChannelWiseEmployeeSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblChannelWiseEmployeeSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblChannelWiseEmployeeSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblChannelWiseEmployeeSummary.Style.Font.Name = "Century Gothic";
            this.tblChannelWiseEmployeeSummary.StyleName = "Normal.TableNormal";
            formattingRule14.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsTotal", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule14.Style.Font.Bold = true;
            this.textBox252.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule14});
            this.textBox252.Name = "textBox252";
            this.textBox252.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.2051689624786377D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox252.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox252.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox252.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox252.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox252.Style.Font.Name = "Century Gothic";
            this.textBox252.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox252.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox252.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox252.StyleName = "Normal.TableBody";
            this.textBox252.Value = "= Fields.EmployeeName";
            this.textBox253.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule14});
            this.textBox253.Name = "textBox253";
            this.textBox253.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1699483394622803D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox253.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox253.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox253.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox253.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox253.Style.Font.Name = "Century Gothic";
            this.textBox253.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox253.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox253.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox253.StyleName = "Normal.TableBody";
            this.textBox253.Value = "= Fields.WorkedTime";
            this.textBox254.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule14});
            this.textBox254.Name = "textBox254";
            this.textBox254.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.133273124694824D), Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979D));
            this.textBox254.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox254.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox254.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox254.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox254.Style.Font.Name = "Century Gothic";
            this.textBox254.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox254.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox254.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox254.StyleName = "Normal.TableBody";
            this.textBox254.Value = "= Fields.LoginTime";
            this.textBox256.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule14});
            this.textBox256.Name = "textBox256";
            this.textBox256.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.5993138551712036D), Telerik.Reporting.Drawing.Unit.Cm(0.6826255321502686D));
            this.textBox256.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox256.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox256.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox256.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox256.Style.Font.Name = "Century Gothic";
            this.textBox256.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox256.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox256.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox256.StyleName = "Normal.TableBody";
            this.textBox256.Value = "= Fields.Column2";
            this.textBox259.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule14});
            this.textBox259.Name = "textBox259";
            this.textBox259.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.6101702451705933D), Telerik.Reporting.Drawing.Unit.Cm(0.6826255917549133D));
            this.textBox259.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox259.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox259.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox259.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox259.Style.Font.Name = "Century Gothic";
            this.textBox259.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox259.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox259.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox259.StyleName = "Normal.TableBody";
            this.textBox259.Value = "= Fields.Column1";
            this.textBox265.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule14});
            this.textBox265.Name = "textBox265";
            this.textBox265.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1220359802246094D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox265.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox265.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox265.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox265.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox265.Style.Font.Name = "Century Gothic";
            this.textBox265.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox265.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox265.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox265.StyleName = "Normal.TableBody";
            this.textBox265.Value = "= Fields.IdleTime";
            this.textBox268.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule14});
            this.textBox268.Name = "textBox268";
            this.textBox268.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.677423119544983D), Telerik.Reporting.Drawing.Unit.Cm(0.6826255321502686D));
            this.textBox268.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox268.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox268.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox268.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox268.Style.Font.Name = "Century Gothic";
            this.textBox268.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox268.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox268.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox268.StyleName = "Normal.TableBody";
            this.textBox268.Value = "= Fields.Column3";
            this.textBox269.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule14});
            this.textBox269.Name = "textBox269";
            this.textBox269.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.635827898979187D), Telerik.Reporting.Drawing.Unit.Cm(0.6826255917549133D));
            this.textBox269.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox269.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox269.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox269.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox269.Style.Font.Name = "Century Gothic";
            this.textBox269.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox269.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox269.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox269.StyleName = "Normal.TableBody";
            this.textBox269.Value = "= Fields.Column4";
            this.textBox275.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule14});
            this.textBox275.Name = "textBox275";
            this.textBox275.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.6971205472946167D), Telerik.Reporting.Drawing.Unit.Cm(0.6826253533363342D));
            this.textBox275.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox275.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox275.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox275.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox275.Style.Font.Name = "Century Gothic";
            this.textBox275.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox275.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox275.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox275.StyleName = "Normal.TableBody";
            this.textBox275.Value = "= Fields.Column5";
            formattingRule15.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsTotal", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule15.Style.Font.Bold = true;
            this.textBox276.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule15});
            this.textBox276.Name = "textBox276";
            this.textBox276.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox276.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox276.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox276.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox276.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox276.Style.Font.Name = "Century Gothic";
            this.textBox276.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox276.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox276.StyleName = "Normal.TableBody";
            this.textBox276.Value = "= Fields.Productivity";
            this.txtEmailWiseEmployeeTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.11245930939912796D), Telerik.Reporting.Drawing.Unit.Inch(3.8582682609558105D));
            this.txtEmailWiseEmployeeTitle.Name = "txtEmailWiseEmployeeTitle";
            this.txtEmailWiseEmployeeTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtEmailWiseEmployeeTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtEmailWiseEmployeeTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtEmailWiseEmployeeTitle.Style.Font.Strikeout = false;
            this.txtEmailWiseEmployeeTitle.Style.Font.Underline = false;
            this.txtEmailWiseEmployeeTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtEmailWiseEmployeeTitle.Value = "Email-wise employee\'s summary";
            this.txtEmailWiseEmployeeDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2856466472148895D), Telerik.Reporting.Drawing.Unit.Cm(10.56200122833252D));
            this.txtEmailWiseEmployeeDescription.Name = "txtEmailWiseEmployeeDescription";
            this.txtEmailWiseEmployeeDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtEmailWiseEmployeeDescription.Style.Font.Name = "Century Gothic";
            this.txtEmailWiseEmployeeDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtEmailWiseEmployeeDescription.Value = "Email-wise employee\'s summary description";
            this.shape31.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.05281331390142441D), Telerik.Reporting.Drawing.Unit.Cm(10.329167366027832D));
            this.shape31.Name = "shape31";
            this.shape31.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape31.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape31.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape31.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.tblEmailWiseEmployeeSummary.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.EmployeeEmailWiseSummary"));
            this.tblEmailWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.244520425796509D)));
            this.tblEmailWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.793323516845703D)));
            this.tblEmailWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.360487937927246D)));
            this.tblEmailWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.6100540161132812D)));
            this.tblEmailWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.160259485244751D)));
            this.tblEmailWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.9380135536193848D)));
            this.tblEmailWiseEmployeeSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826253533363342D)));
            this.tblEmailWiseEmployeeSummary.Body.SetCellContent(0, 0, this.textBox287);
            this.tblEmailWiseEmployeeSummary.Body.SetCellContent(0, 2, this.textBox288);
            this.tblEmailWiseEmployeeSummary.Body.SetCellContent(0, 1, this.textBox289);
            this.tblEmailWiseEmployeeSummary.Body.SetCellContent(0, 5, this.textBox290);
            this.tblEmailWiseEmployeeSummary.Body.SetCellContent(0, 4, this.textBox291);
            this.tblEmailWiseEmployeeSummary.Body.SetCellContent(0, 3, this.textBox292);
            tableGroup65.ReportItem = this.textBox293;
            tableGroup66.Name = "group3";
            tableGroup66.ReportItem = this.textBox294;
            tableGroup67.ReportItem = this.textBox295;
            tableGroup68.Name = "group11";
            tableGroup68.ReportItem = this.textBox296;
            tableGroup69.Name = "group10";
            tableGroup69.ReportItem = this.textBox297;
            tableGroup70.Name = "group9";
            tableGroup70.ReportItem = this.textBox298;
            this.tblEmailWiseEmployeeSummary.ColumnGroups.Add(tableGroup65);
            this.tblEmailWiseEmployeeSummary.ColumnGroups.Add(tableGroup66);
            this.tblEmailWiseEmployeeSummary.ColumnGroups.Add(tableGroup67);
            this.tblEmailWiseEmployeeSummary.ColumnGroups.Add(tableGroup68);
            this.tblEmailWiseEmployeeSummary.ColumnGroups.Add(tableGroup69);
            this.tblEmailWiseEmployeeSummary.ColumnGroups.Add(tableGroup70);
            this.tblEmailWiseEmployeeSummary.ColumnHeadersPrintOnEveryPage = true;
            this.tblEmailWiseEmployeeSummary.DataSource = null;
            this.tblEmailWiseEmployeeSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox287,
            this.textBox288,
            this.textBox289,
            this.textBox290,
            this.textBox291,
            this.textBox292,
            this.textBox293,
            this.textBox294,
            this.textBox295,
            this.textBox296,
            this.textBox297,
            this.textBox298});
            this.tblEmailWiseEmployeeSummary.KeepTogether = false;
            this.tblEmailWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.05281331390142441D), Telerik.Reporting.Drawing.Unit.Cm(11.853167533874512D));
            this.tblEmailWiseEmployeeSummary.Name = "tblEmailWiseEmployeeSummary";
            this.tblEmailWiseEmployeeSummary.NoDataMessage = "";
            this.tblEmailWiseEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblEmailWiseEmployeeSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblEmailWiseEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblEmailWiseEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblEmailWiseEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblEmailWiseEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            tableGroup72.Name = "group1";
            tableGroup71.ChildGroups.Add(tableGroup72);
            tableGroup71.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup71.Name = "Detail";
            this.tblEmailWiseEmployeeSummary.RowGroups.Add(tableGroup71);
            this.tblEmailWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.106658935546875D), Telerik.Reporting.Drawing.Unit.Cm(1.4446253776550293D));
            this.tblEmailWiseEmployeeSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblEmailWiseEmployeeSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblEmailWiseEmployeeSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblEmailWiseEmployeeSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblEmailWiseEmployeeSummary.Style.Font.Name = "Century Gothic";
            this.tblEmailWiseEmployeeSummary.StyleName = "Normal.TableNormal";
            formattingRule16.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsTotal", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule16.Style.Font.Bold = true;
            this.textBox287.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule16});
            this.textBox287.Name = "textBox287";
            this.textBox287.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.244520425796509D), Telerik.Reporting.Drawing.Unit.Cm(0.6826253533363342D));
            this.textBox287.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox287.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox287.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox287.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox287.Style.Font.Name = "Century Gothic";
            this.textBox287.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox287.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox287.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox287.StyleName = "Normal.TableBody";
            this.textBox287.Value = "= Fields.EmployeeName";
            this.textBox288.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule16});
            this.textBox288.Name = "textBox288";
            this.textBox288.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.360488176345825D), Telerik.Reporting.Drawing.Unit.Cm(0.6826253533363342D));
            this.textBox288.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox288.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox288.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox288.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox288.Style.Font.Name = "Century Gothic";
            this.textBox288.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox288.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox288.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox288.StyleName = "Normal.TableBody";
            this.textBox288.Value = "= Fields.AverageTotalTime";
            this.textBox289.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule16});
            this.textBox289.Name = "textBox289";
            this.textBox289.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.793323516845703D), Telerik.Reporting.Drawing.Unit.Cm(0.6826253533363342D));
            this.textBox289.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox289.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox289.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox289.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox289.Style.Font.Name = "Century Gothic";
            this.textBox289.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox289.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox289.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox289.StyleName = "Normal.TableBody";
            this.textBox289.Value = "= Fields.TotalSession";
            this.textBox290.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule16});
            this.textBox290.Name = "textBox290";
            this.textBox290.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.938013792037964D), Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979D));
            this.textBox290.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox290.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox290.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox290.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox290.Style.Font.Name = "Century Gothic";
            this.textBox290.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox290.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox290.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox290.StyleName = "Normal.TableBody";
            this.textBox290.Value = "= Fields.AveragePerHour";
            this.textBox291.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule16});
            this.textBox291.Name = "textBox291";
            this.textBox291.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.160259962081909D), Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979D));
            this.textBox291.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox291.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox291.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox291.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox291.Style.Font.Name = "Century Gothic";
            this.textBox291.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox291.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox291.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox291.StyleName = "Normal.TableBody";
            this.textBox291.Value = "= Fields.AverageParkedTime";
            this.textBox292.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule16});
            this.textBox292.Name = "textBox292";
            this.textBox292.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.6100544929504395D), Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979D));
            this.textBox292.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox292.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox292.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox292.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox292.Style.Font.Name = "Century Gothic";
            this.textBox292.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox292.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox292.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox292.StyleName = "Normal.TableBody";
            this.textBox292.Value = "= Fields.AverageHandlingTime";
            this.txtPhoneWiseEmployeeSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.13742217421531677D), Telerik.Reporting.Drawing.Unit.Inch(5.472444534301758D));
            this.txtPhoneWiseEmployeeSummaryTitle.Name = "txtPhoneWiseEmployeeSummaryTitle";
            this.txtPhoneWiseEmployeeSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtPhoneWiseEmployeeSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtPhoneWiseEmployeeSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtPhoneWiseEmployeeSummaryTitle.Style.Font.Strikeout = false;
            this.txtPhoneWiseEmployeeSummaryTitle.Style.Font.Underline = false;
            this.txtPhoneWiseEmployeeSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtPhoneWiseEmployeeSummaryTitle.Value = "Phone-wise employee\'s summary";
            this.shape32.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.13738566637039185D), Telerik.Reporting.Drawing.Unit.Cm(18.620176315307617D));
            this.shape32.Name = "shape32";
            this.shape32.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape32.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape32.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape32.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtLetterWiseEmployeeSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.37021899223327637D), Telerik.Reporting.Drawing.Unit.Cm(18.853008270263672D));
            this.txtLetterWiseEmployeeSummaryDescription.Name = "txtLetterWiseEmployeeSummaryDescription";
            this.txtLetterWiseEmployeeSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtLetterWiseEmployeeSummaryDescription.Style.Font.Name = "Century Gothic";
            this.txtLetterWiseEmployeeSummaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtLetterWiseEmployeeSummaryDescription.Value = "Letter-wise employee\'s summary description";
            this.txtLetterWiseEmployeeSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.1540888398885727D), Telerik.Reporting.Drawing.Unit.Inch(7.1224446296691895D));
            this.txtLetterWiseEmployeeSummaryTitle.Name = "txtLetterWiseEmployeeSummaryTitle";
            this.txtLetterWiseEmployeeSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtLetterWiseEmployeeSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtLetterWiseEmployeeSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtLetterWiseEmployeeSummaryTitle.Style.Font.Strikeout = false;
            this.txtLetterWiseEmployeeSummaryTitle.Style.Font.Underline = false;
            this.txtLetterWiseEmployeeSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtLetterWiseEmployeeSummaryTitle.Value = "Letter-wise employee\'s summary";
            this.tblPhoneWiseEmployeeSummary.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.EmployeePhoneWiseSummary"));
            this.tblPhoneWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.244520425796509D)));
            this.tblPhoneWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.793323516845703D)));
            this.tblPhoneWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.360487937927246D)));
            this.tblPhoneWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.6100540161132812D)));
            this.tblPhoneWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.160259485244751D)));
            this.tblPhoneWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.9380135536193848D)));
            this.tblPhoneWiseEmployeeSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826253533363342D)));
            this.tblPhoneWiseEmployeeSummary.Body.SetCellContent(0, 0, this.textBox319);
            this.tblPhoneWiseEmployeeSummary.Body.SetCellContent(0, 2, this.textBox320);
            this.tblPhoneWiseEmployeeSummary.Body.SetCellContent(0, 1, this.textBox321);
            this.tblPhoneWiseEmployeeSummary.Body.SetCellContent(0, 5, this.textBox322);
            this.tblPhoneWiseEmployeeSummary.Body.SetCellContent(0, 4, this.textBox323);
            this.tblPhoneWiseEmployeeSummary.Body.SetCellContent(0, 3, this.textBox324);
            tableGroup73.ReportItem = this.textBox325;
            tableGroup74.Name = "group3";
            tableGroup74.ReportItem = this.textBox326;
            tableGroup75.ReportItem = this.textBox327;
            tableGroup76.Name = "group11";
            tableGroup76.ReportItem = this.textBox328;
            tableGroup77.Name = "group10";
            tableGroup77.ReportItem = this.textBox329;
            tableGroup78.Name = "group9";
            tableGroup78.ReportItem = this.textBox330;
            this.tblPhoneWiseEmployeeSummary.ColumnGroups.Add(tableGroup73);
            this.tblPhoneWiseEmployeeSummary.ColumnGroups.Add(tableGroup74);
            this.tblPhoneWiseEmployeeSummary.ColumnGroups.Add(tableGroup75);
            this.tblPhoneWiseEmployeeSummary.ColumnGroups.Add(tableGroup76);
            this.tblPhoneWiseEmployeeSummary.ColumnGroups.Add(tableGroup77);
            this.tblPhoneWiseEmployeeSummary.ColumnGroups.Add(tableGroup78);
            this.tblPhoneWiseEmployeeSummary.ColumnHeadersPrintOnEveryPage = true;
            this.tblPhoneWiseEmployeeSummary.DataSource = null;
            this.tblPhoneWiseEmployeeSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox319,
            this.textBox320,
            this.textBox321,
            this.textBox322,
            this.textBox323,
            this.textBox324,
            this.textBox325,
            this.textBox326,
            this.textBox327,
            this.textBox328,
            this.textBox329,
            this.textBox330});
            this.tblPhoneWiseEmployeeSummary.KeepTogether = false;
            this.tblPhoneWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.0950523316860199D), Telerik.Reporting.Drawing.Unit.Cm(15.95317554473877D));
            this.tblPhoneWiseEmployeeSummary.Name = "tblPhoneWiseEmployeeSummary";
            this.tblPhoneWiseEmployeeSummary.NoDataMessage = "";
            this.tblPhoneWiseEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblPhoneWiseEmployeeSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblPhoneWiseEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblPhoneWiseEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblPhoneWiseEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblPhoneWiseEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            tableGroup84.Name = "group1";
            tableGroup83.ChildGroups.Add(tableGroup84);
            tableGroup83.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup83.Name = "Detail";
            this.tblPhoneWiseEmployeeSummary.RowGroups.Add(tableGroup83);
            this.tblPhoneWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.106658935546875D), Telerik.Reporting.Drawing.Unit.Cm(1.4446253776550293D));
            this.tblPhoneWiseEmployeeSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblPhoneWiseEmployeeSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblPhoneWiseEmployeeSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblPhoneWiseEmployeeSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblPhoneWiseEmployeeSummary.Style.Font.Name = "Century Gothic";
            this.tblPhoneWiseEmployeeSummary.StyleName = "Normal.TableNormal";
        }
        #endregion
    }
}
