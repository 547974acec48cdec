#pragma warning disable 1591

namespace Dorneno.Kcs.Reports.Native
{
	partial class GeneralQuarterlyReport
	{
		#region Component Designer generated code
		/// <summary>
		/// Required method for telerik Reporting designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeQuestionAndThemeEmployeeSummaries()
		{
            Telerik.Reporting.TableGroup tableGroup87 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup88 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup89 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup90 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup91 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup92 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup93 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup94 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup95 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup96 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup97 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup98 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup99 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup100 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup101 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup102 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup103 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup104 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup105 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup106 = new Telerik.Reporting.TableGroup();
            this.textBox129.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox129.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox129.StyleName = "Normal.TableBody";
            this.textBox129.Value = "= Fields.DirectHandling";
            this.textBox130.Name = "textBox130";
            this.textBox130.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(5.0568351745605469D), Telerik.Reporting.Drawing.Unit.Cm(0.68262583017349243D));
            this.textBox130.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox130.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox130.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox130.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox130.Style.Font.Name = "Century Gothic";
            this.textBox130.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.1F);
            this.textBox130.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox130.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox130.StyleName = "Normal.TableBody";
            this.textBox130.Value = "= Fields.TopicName";
            this.textBox132.Name = "textBox132";
            this.textBox132.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.0937354564666748D), Telerik.Reporting.Drawing.Unit.Cm(0.68262583017349243D));
            this.textBox132.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox132.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox132.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox132.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox132.Style.Font.Name = "Century Gothic";
            this.textBox132.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox132.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox132.StyleName = "Normal.TableBody";
            this.textBox132.Value = "= Fields.AverageCallDuration";
            this.textBox133.Format = "{0:0.00}";
            this.textBox133.Name = "textBox133";
            this.textBox133.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.0913541316986084D), Telerik.Reporting.Drawing.Unit.Cm(0.68262583017349243D));
            this.textBox133.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox133.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox133.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox133.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox133.Style.Font.Name = "Century Gothic";
            this.textBox133.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox133.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox133.StyleName = "Normal.TableBody";
            this.textBox133.Value = "= Fields.PercentageDirectHandling";
            this.textBox131.Name = "textBox131";
            this.textBox131.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.6031253337860107D), Telerik.Reporting.Drawing.Unit.Cm(0.68262583017349243D));
            this.textBox131.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox131.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox131.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox131.Style.Font.Name = "Century Gothic";
            this.textBox131.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.1F);
            this.textBox131.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox131.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox131.StyleName = "Normal.TableBody";
            this.textBox131.Value = "= Fields.Total";
            this.txtQuestionWiseEmployeeSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.083333335816860199D), Telerik.Reporting.Drawing.Unit.Inch(3.399998903274536D));
            this.txtQuestionWiseEmployeeSummaryTitle.Name = "txtQuestionWiseEmployeeSummaryTitle";
            this.txtQuestionWiseEmployeeSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtQuestionWiseEmployeeSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtQuestionWiseEmployeeSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtQuestionWiseEmployeeSummaryTitle.Style.Font.Strikeout = false;
            this.txtQuestionWiseEmployeeSummaryTitle.Style.Font.Underline = false;
            this.txtQuestionWiseEmployeeSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtQuestionWiseEmployeeSummaryTitle.Value = "Question wise employee\'s summary";
            this.shape19.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(9.1442089080810547D));
            this.shape19.Name = "shape19";
            this.shape19.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape19.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.072004638612270355D));
            this.shape19.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape19.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtQuestionWiseEmployeeSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.26458331942558289D), Telerik.Reporting.Drawing.Unit.Cm(9.3273115158081055D));
            this.txtQuestionWiseEmployeeSummaryDescription.Name = "txtQuestionWiseEmployeeSummaryDescription";
            this.txtQuestionWiseEmployeeSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtQuestionWiseEmployeeSummaryDescription.Style.Font.Name = "Century Gothic";
            this.txtQuestionWiseEmployeeSummaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtQuestionWiseEmployeeSummaryDescription.Value = "Question&nbsp;wise&nbsp;employee\'s summary description";
            this.tblQuestionWiseEmployeeSummary.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.QuestionWiseEmployeeSummary"));
            this.tblQuestionWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.9658222198486328D)));
            this.tblQuestionWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.8389253616333008D)));
            this.tblQuestionWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.6295833587646484D)));
            this.tblQuestionWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.3248136043548584D)));
            this.tblQuestionWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.2053279876708984D)));
            this.tblQuestionWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.8435195684432983D)));
            this.tblQuestionWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.137167453765869D)));
            this.tblQuestionWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.8766653537750244D)));
            this.tblQuestionWiseEmployeeSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.68262565135955811D)));
            this.tblQuestionWiseEmployeeSummary.Body.SetCellContent(0, 0, this.textBox141);
            this.tblQuestionWiseEmployeeSummary.Body.SetCellContent(0, 5, this.textBox142);
            this.tblQuestionWiseEmployeeSummary.Body.SetCellContent(0, 4, this.textBox143);
            this.tblQuestionWiseEmployeeSummary.Body.SetCellContent(0, 3, this.textBox144);
            this.tblQuestionWiseEmployeeSummary.Body.SetCellContent(0, 1, this.textBox145);
            this.tblQuestionWiseEmployeeSummary.Body.SetCellContent(0, 7, this.textBox146);
            this.tblQuestionWiseEmployeeSummary.Body.SetCellContent(0, 6, this.textBox147);
            this.tblQuestionWiseEmployeeSummary.Body.SetCellContent(0, 2, this.textBox156);
            tableGroup87.ReportItem = this.textBox148;
            tableGroup88.Name = "group3";
            tableGroup88.ReportItem = this.textBox149;
            tableGroup89.Name = "group12";
            tableGroup89.ReportItem = this.textBox157;
            tableGroup90.Name = "group2";
            tableGroup90.ReportItem = this.textBox150;
            tableGroup91.Name = "group";
            tableGroup91.ReportItem = this.textBox151;
            tableGroup92.ReportItem = this.textBox152;
            tableGroup93.Name = "group11";
            tableGroup93.ReportItem = this.textBox153;
            tableGroup94.Name = "group10";
            tableGroup94.ReportItem = this.textBox154;
            this.tblQuestionWiseEmployeeSummary.ColumnGroups.Add(tableGroup87);
            this.tblQuestionWiseEmployeeSummary.ColumnGroups.Add(tableGroup88);
            this.tblQuestionWiseEmployeeSummary.ColumnGroups.Add(tableGroup89);
            this.tblQuestionWiseEmployeeSummary.ColumnGroups.Add(tableGroup90);
            this.tblQuestionWiseEmployeeSummary.ColumnGroups.Add(tableGroup91);
            this.tblQuestionWiseEmployeeSummary.ColumnGroups.Add(tableGroup92);
            this.tblQuestionWiseEmployeeSummary.ColumnGroups.Add(tableGroup93);
            this.tblQuestionWiseEmployeeSummary.ColumnGroups.Add(tableGroup94);
            this.tblQuestionWiseEmployeeSummary.ColumnHeadersPrintOnEveryPage = true;
            this.tblQuestionWiseEmployeeSummary.DataSource = null;
            this.tblQuestionWiseEmployeeSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[]
            {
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
            this.tblQuestionWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(10.343515396118164D));
            this.tblQuestionWiseEmployeeSummary.Name = "tblQuestionWiseEmployeeSummary";
            this.tblQuestionWiseEmployeeSummary.NoDataMessage = "";
            this.tblQuestionWiseEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblQuestionWiseEmployeeSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblQuestionWiseEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblQuestionWiseEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblQuestionWiseEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblQuestionWiseEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            tableGroup96.Name = "group1";
            tableGroup95.ChildGroups.Add(tableGroup96);
            tableGroup95.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup95.Name = "Detail";
            this.tblQuestionWiseEmployeeSummary.RowGroups.Add(tableGroup95);
            this.tblQuestionWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.82182502746582D), Telerik.Reporting.Drawing.Unit.Cm(1.4446263313293457D));
            this.tblQuestionWiseEmployeeSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblQuestionWiseEmployeeSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblQuestionWiseEmployeeSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblQuestionWiseEmployeeSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblQuestionWiseEmployeeSummary.Style.Font.Name = "Century Gothic";
            this.tblQuestionWiseEmployeeSummary.StyleName = "Normal.TableNormal";
            this.textBox141.Name = "textBox141";
            this.textBox141.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.9657795429229736D), Telerik.Reporting.Drawing.Unit.Cm(0.68262565135955811D));
            this.textBox141.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox141.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox141.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox141.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox141.Style.Font.Name = "Century Gothic";
            this.textBox141.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.1F);
            this.textBox141.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox141.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox141.StyleName = "Normal.TableBody";
            this.textBox141.Value = "= Fields.Name";
            this.textBox142.Name = "textBox142";
            this.textBox142.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.843519926071167D), Telerik.Reporting.Drawing.Unit.Cm(0.68262565135955811D));
            this.textBox142.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox142.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox142.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox142.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox142.Style.Font.Name = "Century Gothic";
            this.textBox142.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox142.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox142.StyleName = "Normal.TableBody";
            this.textBox142.Value = "= Fields.CallbackNote";
            this.textBox143.Name = "textBox143";
            this.textBox143.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.2053284645080566D), Telerik.Reporting.Drawing.Unit.Cm(0.68262565135955811D));
            this.textBox143.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox143.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox143.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox143.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox143.Style.Font.Name = "Century Gothic";
            this.textBox143.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox143.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox143.StyleName = "Normal.TableBody";
            this.textBox143.Value = "= Fields.Transfer";
            this.textBox144.Name = "textBox144";
            this.textBox144.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.3248143196105957D), Telerik.Reporting.Drawing.Unit.Cm(0.68262565135955811D));
            this.textBox144.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox144.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox144.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox144.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox144.Style.Font.Name = "Century Gothic";
            this.textBox144.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox144.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox144.StyleName = "Normal.TableBody";
            this.textBox144.Value = "= Fields.DirectHandling";
            this.textBox145.Name = "textBox145";
            this.textBox145.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.838924407958984D), Telerik.Reporting.Drawing.Unit.Cm(0.68262571096420288D));
            this.textBox145.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox145.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox145.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox145.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox145.Style.Font.Name = "Century Gothic";
            this.textBox145.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.1F);
            this.textBox145.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox145.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox145.StyleName = "Normal.TableBody";
            this.textBox145.Value = "= Fields.TopicName";
            this.textBox146.Name = "textBox146";
            this.textBox146.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.8766652345657349D), Telerik.Reporting.Drawing.Unit.Cm(0.68262571096420288D));
            this.textBox146.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox146.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox146.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox146.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox146.Style.Font.Name = "Century Gothic";
            this.textBox146.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox146.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox146.StyleName = "Normal.TableBody";
            this.textBox146.Value = "= Fields.AverageCallDuration";
            this.textBox147.Format = "{0:0.00}";
            this.textBox147.Name = "textBox147";
            this.textBox147.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1371665000915527D), Telerik.Reporting.Drawing.Unit.Cm(0.68262565135955811D));
            this.textBox147.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox147.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox147.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox147.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox147.Style.Font.Name = "Century Gothic";
            this.textBox147.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox147.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox147.StyleName = "Normal.TableBody";
            this.textBox147.Value = "= Fields.PercentageDirectHandling";
            this.textBox156.Name = "textBox156";
            this.textBox156.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.6295831203460693D), Telerik.Reporting.Drawing.Unit.Cm(0.68262571096420288D));
            this.textBox156.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox156.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox156.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox156.Style.Font.Name = "Century Gothic";
            this.textBox156.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.1F);
            this.textBox156.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox156.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox156.StyleName = "Normal.TableBody";
            this.textBox156.Value = "= Fields.Total";
            this.txtThemeWiseEmployeeSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(4.997833251953125D));
            this.txtThemeWiseEmployeeSummaryTitle.Name = "txtThemeWiseEmployeeSummaryTitle";
            this.txtThemeWiseEmployeeSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtThemeWiseEmployeeSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtThemeWiseEmployeeSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtThemeWiseEmployeeSummaryTitle.Style.Font.Strikeout = false;
            this.txtThemeWiseEmployeeSummaryTitle.Style.Font.Underline = false;
            this.txtThemeWiseEmployeeSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtThemeWiseEmployeeSummaryTitle.Value = "Themepage wise employee\'s summary";
            this.txtThemeWiseEmployeeSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.18490795791149139D), Telerik.Reporting.Drawing.Unit.Cm(13.467290878295898D));
            this.txtThemeWiseEmployeeSummaryDescription.Name = "txtThemeWiseEmployeeSummaryDescription";
            this.txtThemeWiseEmployeeSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtThemeWiseEmployeeSummaryDescription.Style.Font.Name = "Century Gothic";
            this.txtThemeWiseEmployeeSummaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtThemeWiseEmployeeSummaryDescription.Value = "Themepage&nbsp;wise&nbsp;employee\'s summary description";
            this.shape21.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(13.20270824432373D));
            this.shape21.Name = "shape21";
            this.shape21.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape21.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.072004638612270355D));
            this.shape21.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape21.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.tblThemeWiseEmployeeSummary.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ThemepageWiseEmployeeSummary"));
            this.tblThemeWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.0981154441833496D)));
            this.tblThemeWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.2039260864257812D)));
            this.tblThemeWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.6560419797897339D)));
            this.tblThemeWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.245439052581787D)));
            this.tblThemeWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.152412176132202D)));
            this.tblThemeWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.4256041049957275D)));
            this.tblThemeWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.1371676921844482D)));
            this.tblThemeWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.9824984073638916D)));
            this.tblThemeWiseEmployeeSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.68262565135955811D)));
            this.tblThemeWiseEmployeeSummary.Body.SetCellContent(0, 0, this.textBox158);
            this.tblThemeWiseEmployeeSummary.Body.SetCellContent(0, 5, this.textBox159);
            this.tblThemeWiseEmployeeSummary.Body.SetCellContent(0, 4, this.textBox160);
            this.tblThemeWiseEmployeeSummary.Body.SetCellContent(0, 3, this.textBox161);
            this.tblThemeWiseEmployeeSummary.Body.SetCellContent(0, 1, this.textBox162);
            this.tblThemeWiseEmployeeSummary.Body.SetCellContent(0, 7, this.textBox163);
            this.tblThemeWiseEmployeeSummary.Body.SetCellContent(0, 6, this.textBox164);
            this.tblThemeWiseEmployeeSummary.Body.SetCellContent(0, 2, this.textBox165);
            tableGroup97.ReportItem = this.textBox166;
            tableGroup98.Name = "group3";
            tableGroup98.ReportItem = this.textBox167;
            tableGroup99.Name = "group12";
            tableGroup99.ReportItem = this.textBox168;
            tableGroup100.Name = "group2";
            tableGroup100.ReportItem = this.textBox169;
            tableGroup101.Name = "group";
            tableGroup101.ReportItem = this.textBox170;
            tableGroup102.ReportItem = this.textBox171;
            tableGroup103.Name = "group11";
            tableGroup103.ReportItem = this.textBox172;
            tableGroup104.Name = "group10";
            tableGroup104.ReportItem = this.textBox173;
            this.tblThemeWiseEmployeeSummary.ColumnGroups.Add(tableGroup97);
            this.tblThemeWiseEmployeeSummary.ColumnGroups.Add(tableGroup98);
            this.tblThemeWiseEmployeeSummary.ColumnGroups.Add(tableGroup99);
            this.tblThemeWiseEmployeeSummary.ColumnGroups.Add(tableGroup100);
            this.tblThemeWiseEmployeeSummary.ColumnGroups.Add(tableGroup101);
            this.tblThemeWiseEmployeeSummary.ColumnGroups.Add(tableGroup102);
            this.tblThemeWiseEmployeeSummary.ColumnGroups.Add(tableGroup103);
            this.tblThemeWiseEmployeeSummary.ColumnGroups.Add(tableGroup104);
            this.tblThemeWiseEmployeeSummary.ColumnHeadersPrintOnEveryPage = true;
            this.tblThemeWiseEmployeeSummary.DataSource = null;
            this.tblThemeWiseEmployeeSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[]
            {
                this.textBox158,
                this.textBox159,
                this.textBox160,
                this.textBox161,
                this.textBox162,
                this.textBox163,
                this.textBox164,
                this.textBox165,
                this.textBox166,
                this.textBox167,
                this.textBox168,
                this.textBox169,
                this.textBox170,
                this.textBox171,
                this.textBox172,
                this.textBox173});
            this.tblThemeWiseEmployeeSummary.KeepTogether = false;
            this.tblThemeWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(14.499166488647461D));
            this.tblThemeWiseEmployeeSummary.Name = "tblThemeWiseEmployeeSummary";
            this.tblThemeWiseEmployeeSummary.NoDataMessage = "";
            this.tblThemeWiseEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblThemeWiseEmployeeSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblThemeWiseEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblThemeWiseEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblThemeWiseEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblThemeWiseEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            tableGroup106.Name = "group1";
            tableGroup105.ChildGroups.Add(tableGroup106);
            tableGroup105.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup105.Name = "Detail";
            this.tblThemeWiseEmployeeSummary.RowGroups.Add(tableGroup105);
            this.tblThemeWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.90120506286621D), Telerik.Reporting.Drawing.Unit.Cm(1.4446263313293457D));
            this.tblThemeWiseEmployeeSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblThemeWiseEmployeeSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblThemeWiseEmployeeSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblThemeWiseEmployeeSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblThemeWiseEmployeeSummary.Style.Font.Name = "Century Gothic";
            this.tblThemeWiseEmployeeSummary.StyleName = "Normal.TableNormal";
            this.textBox158.Name = "textBox158";
            this.textBox158.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.0981156826019287D), Telerik.Reporting.Drawing.Unit.Cm(0.68262565135955811D));
            this.textBox158.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox158.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox158.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox158.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox158.Style.Font.Name = "Century Gothic";
            this.textBox158.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.1F);
            this.textBox158.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox158.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox158.StyleName = "Normal.TableBody";
            this.textBox158.Value = "= Fields.Name";
            this.textBox159.Name = "textBox159";
            this.textBox159.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.4256036281585693D), Telerik.Reporting.Drawing.Unit.Cm(0.68262571096420288D));
            this.textBox159.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox159.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox159.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox159.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox159.Style.Font.Name = "Century Gothic";
            this.textBox159.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox159.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox159.StyleName = "Normal.TableBody";
            this.textBox159.Value = "= Fields.CallbackNote";
            this.textBox160.Name = "textBox160";
            this.textBox160.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1524124145507812D), Telerik.Reporting.Drawing.Unit.Cm(0.68262565135955811D));
            this.textBox160.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox160.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox160.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox160.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox160.Style.Font.Name = "Century Gothic";
            this.textBox160.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox160.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox160.StyleName = "Normal.TableBody";
            this.textBox160.Value = "= Fields.Transfer";
            this.textBox161.Name = "textBox161";
            this.textBox161.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.245438575744629D), Telerik.Reporting.Drawing.Unit.Cm(0.68262571096420288D));
            this.textBox161.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox161.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox161.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox161.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox161.Style.Font.Name = "Century Gothic";
            this.textBox161.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox161.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox161.StyleName = "Normal.TableBody";
            this.textBox161.Value = "= Fields.DirectHandling";
            this.textBox162.Name = "textBox162";
            this.textBox162.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.2039256095886231D), Telerik.Reporting.Drawing.Unit.Cm(0.68262571096420288D));
            this.textBox162.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox162.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox162.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox162.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox162.Style.Font.Name = "Century Gothic";
            this.textBox162.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.1F);
            this.textBox162.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox162.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox162.StyleName = "Normal.TableBody";
            this.textBox162.Value = "= Fields.TopicName";
            this.textBox163.Name = "textBox163";
            this.textBox163.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.9824982881546021D), Telerik.Reporting.Drawing.Unit.Cm(0.68262571096420288D));
            this.textBox163.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox163.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox163.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox163.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox163.Style.Font.Name = "Century Gothic";
            this.textBox163.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox163.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox163.StyleName = "Normal.TableBody";
            this.textBox163.Value = "= Fields.AverageCallDuration";
            this.textBox164.Format = "{0:0.00}";
            this.textBox164.Name = "textBox164";
            this.textBox164.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1371665000915527D), Telerik.Reporting.Drawing.Unit.Cm(0.68262565135955811D));
            this.textBox164.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox164.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox164.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox164.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox164.Style.Font.Name = "Century Gothic";
            this.textBox164.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox164.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox164.StyleName = "Normal.TableBody";
            this.textBox164.Value = "= Fields.PercentageDirectHandling";
            this.textBox165.Name = "textBox165";
            this.textBox165.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.6560419797897339D), Telerik.Reporting.Drawing.Unit.Cm(0.68262571096420288D));
            this.textBox165.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox165.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox165.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox165.Style.Font.Name = "Century Gothic";
            this.textBox165.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.1F);
            this.textBox165.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox165.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox165.StyleName = "Normal.TableBody";
            this.textBox165.Value = "= Fields.Total";
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.024962106719613075D), Telerik.Reporting.Drawing.Unit.Inch(6.597829341888428D));
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Name = "txtQuestionAnswerWiseEmployeeSummaryTitle";
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Style.Font.Strikeout = false;
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Style.Font.Underline = false;
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Value = "Question wise employee\'s summary";
            this.txtQuestionAnswerWiseEmployeeSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.063403747975826263D), Telerik.Reporting.Drawing.Unit.Cm(17.531280517578125D));
            this.txtQuestionAnswerWiseEmployeeSummaryDescription.Name = "txtQuestionAnswerWiseEmployeeSummaryDescription";
            this.txtQuestionAnswerWiseEmployeeSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtQuestionAnswerWiseEmployeeSummaryDescription.Style.Font.Name = "Century Gothic";
            this.txtQuestionAnswerWiseEmployeeSummaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtQuestionAnswerWiseEmployeeSummaryDescription.Value = "Question&nbsp;wise&nbsp;employee\'s summary description";
            this.shape23.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.063403747975826263D), Telerik.Reporting.Drawing.Unit.Cm(17.26669692993164D));
            this.shape23.Name = "shape23";
            this.shape23.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape23.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.072004638612270355D));
            this.shape23.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape23.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.tblQuestionAnswerWiseEmployeeSummary.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.QuestionAnswerWiseEmployeeSummary"));
            this.tblQuestionAnswerWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.0981159210205078D)));
            this.tblQuestionAnswerWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(10.31579875946045D)));
            this.tblQuestionAnswerWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.656042218208313D)));
            this.tblQuestionAnswerWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.137167453765869D)));
            this.tblQuestionAnswerWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.4852073192596436D)));
            this.tblQuestionAnswerWiseEmployeeSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.68262565135955811D)));
            this.tblQuestionAnswerWiseEmployeeSummary.Body.SetCellContent(0, 0, this.textBox177);
            this.tblQuestionAnswerWiseEmployeeSummary.Body.SetCellContent(0, 1, this.textBox184);
            this.tblQuestionAnswerWiseEmployeeSummary.Body.SetCellContent(0, 4, this.textBox185);
        }
		#endregion
	}
}

#pragma warning restore 1591
