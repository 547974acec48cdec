namespace Dorneno.Kcs.Reports.Native
{
    partial class GeneralDailyReport
    {
        void InitializeEmployeeQuestionAndProductSummaries()
        {
            Telerik.Reporting.Drawing.FormattingRule formattingRule1 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.TableGroup tableGroup39 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup40 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup41 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup42 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup43 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup44 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup45 = new Telerik.Reporting.TableGroup();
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
            Telerik.Reporting.TableGroup tableGroup58 = new Telerik.Reporting.TableGroup();
            formattingRule1.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsTotal", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule1.Style.Font.Bold = true;
            this.textBox109.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule1});
            this.textBox109.Name = "textBox109";
            this.textBox109.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5460000038146973D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox109.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox109.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox109.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox109.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox109.Style.Font.Name = "Century Gothic";
            this.textBox109.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox109.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox109.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox109.StyleName = "Normal.TableBody";
            this.textBox109.Value = "= Fields.EmployeeName";
            this.textBox110.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule1});
            this.textBox110.Name = "textBox110";
            this.textBox110.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5139999389648438D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox110.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox110.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox110.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox110.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox110.Style.Font.Name = "Century Gothic";
            this.textBox110.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox110.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox110.StyleName = "Normal.TableBody";
            this.textBox110.Value = "= Fields.AveragePhoneSession";
            this.textBox111.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule1});
            this.textBox111.Name = "textBox111";
            this.textBox111.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.75600004196167D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox111.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox111.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox111.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox111.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox111.Style.Font.Name = "Century Gothic";
            this.textBox111.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox111.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox111.StyleName = "Normal.TableBody";
            this.textBox111.Value = "= Fields.TotalTransferredPhoneSession";
            this.textBox112.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule1});
            this.textBox112.Name = "textBox112";
            this.textBox112.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5179998874664307D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox112.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox112.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox112.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox112.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox112.Style.Font.Name = "Century Gothic";
            this.textBox112.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox112.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox112.StyleName = "Normal.TableBody";
            this.textBox112.Value = "= Fields.TotalHandledPhoneSession";
            this.textBox113.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule1});
            this.textBox113.Name = "textBox113";
            this.textBox113.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.2009999752044678D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox113.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox113.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox113.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox113.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox113.Style.Font.Name = "Century Gothic";
            this.textBox113.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox113.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox113.StyleName = "Normal.TableBody";
            this.textBox113.Value = "= Fields.TotalPhoneSession";
            this.textBox114.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule1});
            this.textBox114.Name = "textBox114";
            this.textBox114.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.6630001068115234D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox114.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox114.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox114.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox114.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox114.Style.Font.Name = "Century Gothic";
            this.textBox114.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox114.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox114.StyleName = "Normal.TableBody";
            this.textBox114.Value = "= Fields.TotalCallbackNoteCreated";
            this.textBox115.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule1});
            this.textBox115.Name = "textBox115";
            this.textBox115.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.2920000553131104D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox115.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox115.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox115.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox115.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox115.Style.Font.Name = "Century Gothic";
            this.textBox115.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox115.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox115.StyleName = "Normal.TableBody";
            this.textBox115.Value = "= Fields.AverageEmailSession";
            this.textBox116.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule1});
            this.textBox116.Name = "textBox116";
            this.textBox116.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1070001125335693D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox116.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox116.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox116.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox116.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox116.Style.Font.Name = "Century Gothic";
            this.textBox116.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox116.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox116.StyleName = "Normal.TableBody";
            this.textBox116.Value = "= Fields.TotalEmailSession";
            this.tblQuestionWiseEmployeeSummary.Bindings.AddRange(new Telerik.Reporting.Binding[] {
            new Telerik.Reporting.Binding("DataSource", "= Fields.QuestionWiseEmployeeSummary")});
            this.tblQuestionWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.9389996528625488D)));
            this.tblQuestionWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.6270003318786621D)));
            this.tblQuestionWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.7089999914169312D)));
            this.tblQuestionWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.4309999942779541D)));
            this.tblQuestionWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.0729999542236328D)));
            this.tblQuestionWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.843999981880188D)));
            this.tblQuestionWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.1370000839233398D)));
            this.tblQuestionWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.9559998512268066D)));
            this.tblQuestionWiseEmployeeSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.68300008773803711D)));
            this.tblQuestionWiseEmployeeSummary.Body.SetCellContent(0, 0, this.textBox141);
            this.tblQuestionWiseEmployeeSummary.Body.SetCellContent(0, 5, this.textBox142);
            this.tblQuestionWiseEmployeeSummary.Body.SetCellContent(0, 4, this.textBox143);
            this.tblQuestionWiseEmployeeSummary.Body.SetCellContent(0, 3, this.textBox144);
            this.tblQuestionWiseEmployeeSummary.Body.SetCellContent(0, 1, this.textBox145);
            this.tblQuestionWiseEmployeeSummary.Body.SetCellContent(0, 7, this.textBox146);
            this.tblQuestionWiseEmployeeSummary.Body.SetCellContent(0, 6, this.textBox147);
            this.tblQuestionWiseEmployeeSummary.Body.SetCellContent(0, 2, this.textBox156);
            tableGroup39.ReportItem = this.textBox148;
            tableGroup40.Name = "group3";
            tableGroup40.ReportItem = this.textBox149;
            tableGroup41.Name = "group12";
            tableGroup41.ReportItem = this.textBox157;
            tableGroup42.Name = "group2";
            tableGroup42.ReportItem = this.textBox150;
            tableGroup43.Name = "group";
            tableGroup43.ReportItem = this.textBox151;
            tableGroup44.ReportItem = this.textBox152;
            tableGroup45.Name = "group11";
            tableGroup45.ReportItem = this.textBox153;
            tableGroup46.Name = "group10";
            tableGroup46.ReportItem = this.textBox154;
            this.tblQuestionWiseEmployeeSummary.ColumnGroups.Add(tableGroup39);
            this.tblQuestionWiseEmployeeSummary.ColumnGroups.Add(tableGroup40);
            this.tblQuestionWiseEmployeeSummary.ColumnGroups.Add(tableGroup41);
            this.tblQuestionWiseEmployeeSummary.ColumnGroups.Add(tableGroup42);
            this.tblQuestionWiseEmployeeSummary.ColumnGroups.Add(tableGroup43);
            this.tblQuestionWiseEmployeeSummary.ColumnGroups.Add(tableGroup44);
            this.tblQuestionWiseEmployeeSummary.ColumnGroups.Add(tableGroup45);
            this.tblQuestionWiseEmployeeSummary.ColumnGroups.Add(tableGroup46);
            this.tblQuestionWiseEmployeeSummary.ColumnHeadersPrintOnEveryPage = true;
            this.tblQuestionWiseEmployeeSummary.DataSource = null;
            this.tblQuestionWiseEmployeeSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox141,
            this.textBox142,
            this.textBox143,
            this.textBox144,
            this.textBox145,
            this.textBox146,
            this.textBox147,
            this.textBox156,
            this.textBox148,
            this.textBox149,
            this.textBox157,
            this.textBox150,
            this.textBox151,
            this.textBox152,
            this.textBox153,
            this.textBox154});
            this.tblQuestionWiseEmployeeSummary.KeepTogether = false;
            this.tblQuestionWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(10.159999847412109D));
            this.tblQuestionWiseEmployeeSummary.Name = "tblQuestionWiseEmployeeSummary";
            this.tblQuestionWiseEmployeeSummary.NoDataMessage = "";
            this.tblQuestionWiseEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblQuestionWiseEmployeeSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblQuestionWiseEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblQuestionWiseEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblQuestionWiseEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblQuestionWiseEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            tableGroup47.Name = "group1";
            tableGroup48.ChildGroups.Add(tableGroup47);
            tableGroup48.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup48.Name = "Detail";
            this.tblQuestionWiseEmployeeSummary.RowGroups.Add(tableGroup48);
            this.tblQuestionWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.715999603271484D), Telerik.Reporting.Drawing.Unit.Cm(1.4450000524520874D));
            this.tblQuestionWiseEmployeeSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblQuestionWiseEmployeeSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblQuestionWiseEmployeeSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblQuestionWiseEmployeeSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblQuestionWiseEmployeeSummary.Style.Font.Name = "Century Gothic";
            this.tblQuestionWiseEmployeeSummary.StyleName = "Normal.TableNormal";
            this.textBox141.Name = "textBox141";
            this.textBox141.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.9389998912811279D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox141.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox141.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox141.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox141.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox141.Style.Font.Name = "Century Gothic";
            this.textBox141.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox141.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox141.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox141.StyleName = "Normal.TableBody";
            this.textBox141.Value = "= Fields.Name";
            this.textBox142.Name = "textBox142";
            this.textBox142.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.843999981880188D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox142.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox142.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox142.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox142.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox142.Style.Font.Name = "Century Gothic";
            this.textBox142.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox142.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox142.StyleName = "Normal.TableBody";
            this.textBox142.Value = "= Fields.CallbackNote";
            this.textBox143.Name = "textBox143";
            this.textBox143.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.072999954223633D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox143.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox143.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox143.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox143.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox143.Style.Font.Name = "Century Gothic";
            this.textBox143.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox143.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox143.StyleName = "Normal.TableBody";
            this.textBox143.Value = "= Fields.Transfer";
            this.textBox144.Name = "textBox144";
            this.textBox144.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.4309999942779541D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox144.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox144.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox144.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox144.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox144.Style.Font.Name = "Century Gothic";
            this.textBox144.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox144.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox144.StyleName = "Normal.TableBody";
            this.textBox144.Value = "= Fields.DirectHandling";
            this.textBox145.Name = "textBox145";
            this.textBox145.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.6269998550415039D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox145.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox145.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox145.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox145.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox145.Style.Font.Name = "Century Gothic";
            this.textBox145.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox145.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox145.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox145.StyleName = "Normal.TableBody";
            this.textBox145.Value = "= Fields.TopicName";
            this.textBox146.Name = "textBox146";
            this.textBox146.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.9559999704360962D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox146.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox146.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox146.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox146.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox146.Style.Font.Name = "Century Gothic";
            this.textBox146.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox146.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox146.StyleName = "Normal.TableBody";
            this.textBox146.Value = "= Fields.AverageCallDuration";
            this.textBox147.Format = "{0:0.00}";
            this.textBox147.Name = "textBox147";
            this.textBox147.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1370000839233398D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox147.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox147.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox147.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox147.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox147.Style.Font.Name = "Century Gothic";
            this.textBox147.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox147.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox147.StyleName = "Normal.TableBody";
            this.textBox147.Value = "= Fields.PercentageDirectHandling";
            this.textBox156.Name = "textBox156";
            this.textBox156.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.7089999914169312D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox156.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox156.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox156.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox156.Style.Font.Name = "Century Gothic";
            this.textBox156.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox156.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox156.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox156.StyleName = "Normal.TableBody";
            this.textBox156.Value = "= Fields.Total";
            this.txtQuestionWiseEmployeeSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23800000548362732D), Telerik.Reporting.Drawing.Unit.Cm(9.1440000534057617D));
            this.txtQuestionWiseEmployeeSummaryDescription.Name = "txtQuestionWiseEmployeeSummaryDescription";
            this.txtQuestionWiseEmployeeSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.049999237060547D), Telerik.Reporting.Drawing.Unit.Cm(1.0160000324249268D));
            this.txtQuestionWiseEmployeeSummaryDescription.Style.Font.Name = "Century Gothic";
            this.txtQuestionWiseEmployeeSummaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtQuestionWiseEmployeeSummaryDescription.Value = "Question&nbsp;wise&nbsp;employee\'s summary description";
            this.shape19.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(8.890000343322754D));
            this.shape19.Name = "shape19";
            this.shape19.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape19.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.071999996900558472D));
            this.shape19.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape19.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtQuestionWiseEmployeeSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.082999996840953827D), Telerik.Reporting.Drawing.Unit.Inch(3.2999999523162842D));
            this.txtQuestionWiseEmployeeSummaryTitle.Name = "txtQuestionWiseEmployeeSummaryTitle";
            this.txtQuestionWiseEmployeeSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4749999046325684D), Telerik.Reporting.Drawing.Unit.Inch(0.20000000298023224D));
            this.txtQuestionWiseEmployeeSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtQuestionWiseEmployeeSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtQuestionWiseEmployeeSummaryTitle.Style.Font.Strikeout = false;
            this.txtQuestionWiseEmployeeSummaryTitle.Style.Font.Underline = false;
            this.txtQuestionWiseEmployeeSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtQuestionWiseEmployeeSummaryTitle.Value = "Question wise employee\'s summary";
            this.tblProductWiseEmployeeSummary.Bindings.AddRange(new Telerik.Reporting.Binding[] {
            new Telerik.Reporting.Binding("DataSource", "= Fields.ProductWiseEmployeeSummary")});
            this.tblProductWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.0220003128051758D)));
            this.tblProductWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.7919998168945313D)));
            this.tblProductWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.7879998683929443D)));
            this.tblProductWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.3019998073577881D)));
            this.tblProductWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.1269998550415039D)));
            this.tblProductWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.7410001754760742D)));
            this.tblProductWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.0910000801086426D)));
            this.tblProductWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.3320000171661377D)));
            this.tblProductWiseEmployeeSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.68300008773803711D)));
            this.tblProductWiseEmployeeSummary.Body.SetCellContent(0, 0, this.textBox126);
            this.tblProductWiseEmployeeSummary.Body.SetCellContent(0, 5, this.textBox127);
            this.tblProductWiseEmployeeSummary.Body.SetCellContent(0, 4, this.textBox128);
            this.tblProductWiseEmployeeSummary.Body.SetCellContent(0, 3, this.textBox129);
            this.tblProductWiseEmployeeSummary.Body.SetCellContent(0, 1, this.textBox130);
            this.tblProductWiseEmployeeSummary.Body.SetCellContent(0, 7, this.textBox132);
            this.tblProductWiseEmployeeSummary.Body.SetCellContent(0, 6, this.textBox133);
            this.tblProductWiseEmployeeSummary.Body.SetCellContent(0, 2, this.textBox131);
            tableGroup49.ReportItem = this.textBox134;
            tableGroup50.Name = "group3";
            tableGroup50.ReportItem = this.textBox135;
            tableGroup51.Name = "group8";
            tableGroup51.ReportItem = this.textBox155;
            tableGroup52.Name = "group2";
            tableGroup52.ReportItem = this.textBox136;
            tableGroup53.Name = "group";
            tableGroup53.ReportItem = this.textBox137;
            tableGroup54.ReportItem = this.textBox138;
            tableGroup55.Name = "group11";
            tableGroup55.ReportItem = this.textBox139;
            tableGroup56.Name = "group10";
            tableGroup56.ReportItem = this.textBox140;
            this.tblProductWiseEmployeeSummary.ColumnGroups.Add(tableGroup49);
            this.tblProductWiseEmployeeSummary.ColumnGroups.Add(tableGroup50);
            this.tblProductWiseEmployeeSummary.ColumnGroups.Add(tableGroup51);
            this.tblProductWiseEmployeeSummary.ColumnGroups.Add(tableGroup52);
            this.tblProductWiseEmployeeSummary.ColumnGroups.Add(tableGroup53);
            this.tblProductWiseEmployeeSummary.ColumnGroups.Add(tableGroup54);
            this.tblProductWiseEmployeeSummary.ColumnGroups.Add(tableGroup55);
            this.tblProductWiseEmployeeSummary.ColumnGroups.Add(tableGroup56);
            this.tblProductWiseEmployeeSummary.ColumnHeadersPrintOnEveryPage = true;
            this.tblProductWiseEmployeeSummary.DataSource = null;
            this.tblProductWiseEmployeeSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox126,
            this.textBox127,
            this.textBox128,
            this.textBox129,
            this.textBox130,
            this.textBox132,
            this.textBox133,
            this.textBox131,
            this.textBox134,
            this.textBox135,
            this.textBox155,
            this.textBox136,
            this.textBox137,
            this.textBox138,
            this.textBox139,
            this.textBox140});
            this.tblProductWiseEmployeeSummary.KeepTogether = false;
            this.tblProductWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(6.0960001945495605D));
            this.tblProductWiseEmployeeSummary.Name = "tblProductWiseEmployeeSummary";
            this.tblProductWiseEmployeeSummary.NoDataMessage = "";
            this.tblProductWiseEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblProductWiseEmployeeSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblProductWiseEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblProductWiseEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblProductWiseEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblProductWiseEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            tableGroup57.Name = "group1";
            tableGroup58.ChildGroups.Add(tableGroup57);
            tableGroup58.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup58.Name = "Detail";
            this.tblProductWiseEmployeeSummary.RowGroups.Add(tableGroup58);
            this.tblProductWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(20.19499969482422D), Telerik.Reporting.Drawing.Unit.Cm(1.4450000524520874D));
            this.tblProductWiseEmployeeSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblProductWiseEmployeeSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblProductWiseEmployeeSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblProductWiseEmployeeSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblProductWiseEmployeeSummary.Style.Font.Name = "Century Gothic";
            this.tblProductWiseEmployeeSummary.StyleName = "Normal.TableNormal";
            this.textBox126.Name = "textBox126";
            this.textBox126.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.0220000743865967D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox126.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox126.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox126.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox126.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox126.Style.Font.Name = "Century Gothic";
            this.textBox126.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox126.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox126.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox126.StyleName = "Normal.TableBody";
            this.textBox126.Value = "= Fields.Name";
            this.textBox127.Name = "textBox127";
            this.textBox127.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.7410000562667847D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox127.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox127.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox127.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox127.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox127.Style.Font.Name = "Century Gothic";
            this.textBox127.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox127.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox127.StyleName = "Normal.TableBody";
            this.textBox127.Value = "= Fields.CallbackNote";
            this.textBox128.Name = "textBox128";
            this.textBox128.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.127000093460083D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox128.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox128.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox128.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox128.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox128.Style.Font.Name = "Century Gothic";
            this.textBox128.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox128.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox128.StyleName = "Normal.TableBody";
            this.textBox128.Value = "= Fields.Transfer";
            this.textBox129.Name = "textBox129";
            this.textBox129.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.302000045776367D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox129.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox129.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox129.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox129.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox129.Style.Font.Name = "Century Gothic";
            this.textBox129.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox129.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox129.StyleName = "Normal.TableBody";
            this.textBox129.Value = "= Fields.DirectHandling";
            this.textBox130.Name = "textBox130";
            this.textBox130.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.791999816894531D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox130.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox130.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox130.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox130.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox130.Style.Font.Name = "Century Gothic";
            this.textBox130.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox130.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox130.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox130.StyleName = "Normal.TableBody";
            this.textBox130.Value = "= Fields.TopicName";
            this.textBox132.Name = "textBox132";
            this.textBox132.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.3320000171661377D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox132.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox132.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox132.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox132.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox132.Style.Font.Name = "Century Gothic";
            this.textBox132.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox132.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox132.StyleName = "Normal.TableBody";
            this.textBox132.Value = "= Fields.AverageCallDuration";
            this.textBox133.Format = "{0:0.00}";
            this.textBox133.Name = "textBox133";
            this.textBox133.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.0910000801086426D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox133.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox133.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox133.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox133.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox133.Style.Font.Name = "Century Gothic";
            this.textBox133.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox133.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox133.StyleName = "Normal.TableBody";
            this.textBox133.Value = "= Fields.PercentageDirectHandling";
            this.textBox131.Name = "textBox131";
            this.textBox131.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.7879999876022339D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox131.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox131.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox131.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox131.Style.Font.Name = "Century Gothic";
            this.textBox131.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox131.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox131.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox131.StyleName = "Normal.TableBody";
            this.textBox131.Value = "= Fields.Total";
            this.txtProductWiseEmployeeSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23800000548362732D), Telerik.Reporting.Drawing.Unit.Cm(5.0799999237060547D));
            this.txtProductWiseEmployeeSummaryDescription.Name = "txtProductWiseEmployeeSummaryDescription";
            this.txtProductWiseEmployeeSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.049999237060547D), Telerik.Reporting.Drawing.Unit.Cm(1.0160000324249268D));
            this.txtProductWiseEmployeeSummaryDescription.Style.Font.Name = "Century Gothic";
            this.txtProductWiseEmployeeSummaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtProductWiseEmployeeSummaryDescription.Value = "Product wise&nbsp;employee\'s summary description";
            this.shape18.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(4.8260002136230469D));
            this.shape18.Name = "shape18";
            this.shape18.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape18.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.071999996900558472D));
            this.shape18.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape18.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtProductWiseEmployeeSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.082999996840953827D), Telerik.Reporting.Drawing.Unit.Inch(1.7000000476837158D));
            this.txtProductWiseEmployeeSummaryTitle.Name = "txtProductWiseEmployeeSummaryTitle";
            this.txtProductWiseEmployeeSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4749999046325684D), Telerik.Reporting.Drawing.Unit.Inch(0.20000000298023224D));
        }
    }
}
