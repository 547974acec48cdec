namespace Dorneno.Kcs.Reports.Native
{
    public partial class LocationWeeklyReport : Telerik.Reporting.Report
    {

        /// <summary>
        /// Required method for telerik Reporting designer support
        /// - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeThemeQuestionAnswerSummariesAndPopularThemepages()
        {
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
            Telerik.Reporting.TableGroup tableGroup16 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup17 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup18 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup19 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.Drawing.FormattingRule formattingRule1 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule2 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule3 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule4 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.GraphGroup graphGroup1 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.Drawing.ColorPalette colorPalette1 = new Telerik.Reporting.Drawing.ColorPalette();
            Telerik.Reporting.GraphTitle graphTitle1 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.NumericalScale numericalScale2 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale2 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.GraphGroup graphGroup2 = new Telerik.Reporting.GraphGroup();
            // 
            // shape18
            // 
            this.shape18.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.026458432897925377d), Telerik.Reporting.Drawing.Unit.Cm(4.825997352600098d));
            this.shape18.Name = "shape18";
            this.shape18.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape18.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195d), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036d));
            this.shape18.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape18.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // txtProductWiseEmployeeSummaryTitle
            // 
            this.txtProductWiseEmployeeSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375003725290298d), Telerik.Reporting.Drawing.Unit.Inch(1.6999969482421875d));
            this.txtProductWiseEmployeeSummaryTitle.Name = "txtProductWiseEmployeeSummaryTitle";
            this.txtProductWiseEmployeeSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541d), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895d));
            this.txtProductWiseEmployeeSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtProductWiseEmployeeSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtProductWiseEmployeeSummaryTitle.Style.Font.Strikeout = false;
            this.txtProductWiseEmployeeSummaryTitle.Style.Font.Underline = false;
            this.txtProductWiseEmployeeSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtProductWiseEmployeeSummaryTitle.Value = "Product wise employee\'s summary";
            // 
            // txtThemepageWiseEmployeeSummaryTitle
            // 
            this.txtThemepageWiseEmployeeSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09370998293161392d), Telerik.Reporting.Drawing.Unit.Inch(4.997833251953125d));
            this.txtThemepageWiseEmployeeSummaryTitle.Name = "txtThemepageWiseEmployeeSummaryTitle";
            this.txtThemepageWiseEmployeeSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541d), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895d));
            this.txtThemepageWiseEmployeeSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtThemepageWiseEmployeeSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtThemepageWiseEmployeeSummaryTitle.Style.Font.Strikeout = false;
            this.txtThemepageWiseEmployeeSummaryTitle.Style.Font.Underline = false;
            this.txtThemepageWiseEmployeeSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtThemepageWiseEmployeeSummaryTitle.Value = "Themepage wise employee\'s summary";
            // 
            // shape20
            // 
            this.shape20.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0d), Telerik.Reporting.Drawing.Unit.Cm(13.20270824432373d));
            this.shape20.Name = "shape20";
            this.shape20.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape20.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195d), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036d));
            this.shape20.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape20.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // txtThemepageWiseEmployeeSummaryDescription
            // 
            this.txtThemepageWiseEmployeeSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23802325129508972d), Telerik.Reporting.Drawing.Unit.Cm(13.467290878295898d));
            this.txtThemepageWiseEmployeeSummaryDescription.Name = "txtThemepageWiseEmployeeSummaryDescription";
            this.txtThemepageWiseEmployeeSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812d), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059d));
            this.txtThemepageWiseEmployeeSummaryDescription.Style.Font.Name = "Century Gothic";
            this.txtThemepageWiseEmployeeSummaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtThemepageWiseEmployeeSummaryDescription.Value = "Themepage wise&nbsp;employee\'s summary description";
            // 
            // tblThemepageWiseEmployeeSummary
            // 
            this.tblThemepageWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.6513986587524414d)));
            this.tblThemepageWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.448294639587402d)));
            this.tblThemepageWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.7089579105377197d)));
            this.tblThemepageWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.2752270698547363d)));
            this.tblThemepageWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.1270933151245117d)));
            this.tblThemepageWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.7410556077957153d)));
            this.tblThemepageWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.09135365486145d)));
            this.tblThemepageWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.3318593502044678d)));
            this.tblThemepageWiseEmployeeSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826258897781372d)));
            this.tblThemepageWiseEmployeeSummary.Body.SetCellContent(0, 0, this.textBox114);
            this.tblThemepageWiseEmployeeSummary.Body.SetCellContent(0, 5, this.textBox115);
            this.tblThemepageWiseEmployeeSummary.Body.SetCellContent(0, 4, this.textBox116);
            this.tblThemepageWiseEmployeeSummary.Body.SetCellContent(0, 3, this.textBox117);
            this.tblThemepageWiseEmployeeSummary.Body.SetCellContent(0, 1, this.textBox118);
            this.tblThemepageWiseEmployeeSummary.Body.SetCellContent(0, 7, this.textBox119);
            this.tblThemepageWiseEmployeeSummary.Body.SetCellContent(0, 6, this.textBox120);
            this.tblThemepageWiseEmployeeSummary.Body.SetCellContent(0, 2, this.textBox121);
            tableGroup3.ReportItem = this.textBox122;
            tableGroup4.Name = "group3";
            tableGroup4.ReportItem = this.textBox123;
            tableGroup5.Name = "group12";
            tableGroup5.ReportItem = this.textBox124;
            tableGroup6.Name = "group2";
            tableGroup6.ReportItem = this.textBox125;
            tableGroup7.Name = "group";
            tableGroup7.ReportItem = this.textBox131;
            tableGroup8.ReportItem = this.textBox155;
            tableGroup9.Name = "group11";
            tableGroup9.ReportItem = this.textBox156;
            tableGroup10.Name = "group10";
            tableGroup10.ReportItem = this.textBox157;
            this.tblThemepageWiseEmployeeSummary.ColumnGroups.Add(tableGroup3);
            this.tblThemepageWiseEmployeeSummary.ColumnGroups.Add(tableGroup4);
            this.tblThemepageWiseEmployeeSummary.ColumnGroups.Add(tableGroup5);
            this.tblThemepageWiseEmployeeSummary.ColumnGroups.Add(tableGroup6);
            this.tblThemepageWiseEmployeeSummary.ColumnGroups.Add(tableGroup7);
            this.tblThemepageWiseEmployeeSummary.ColumnGroups.Add(tableGroup8);
            this.tblThemepageWiseEmployeeSummary.ColumnGroups.Add(tableGroup9);
            this.tblThemepageWiseEmployeeSummary.ColumnGroups.Add(tableGroup10);
            this.tblThemepageWiseEmployeeSummary.ColumnHeadersPrintOnEveryPage = true;
            this.tblThemepageWiseEmployeeSummary.DataSource = null;
            this.tblThemepageWiseEmployeeSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                        this.textBox114,
                        this.textBox115,
                        this.textBox116,
                        this.textBox117,
                        this.textBox118,
                        this.textBox119,
                        this.textBox120,
                        this.textBox121,
                        this.textBox122,
                        this.textBox123,
                        this.textBox124,
                        this.textBox125,
                        this.textBox131,
                        this.textBox155,
                        this.textBox156,
                        this.textBox157});
            this.tblThemepageWiseEmployeeSummary.KeepTogether = false;
            this.tblThemepageWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.18510659039020538d), Telerik.Reporting.Drawing.Unit.Cm(14.499166488647461d));
            this.tblThemepageWiseEmployeeSummary.Name = "tblThemepageWiseEmployeeSummary";
            this.tblThemepageWiseEmployeeSummary.NoDataMessage = "";
            this.tblThemepageWiseEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblThemepageWiseEmployeeSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblThemepageWiseEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblThemepageWiseEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblThemepageWiseEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblThemepageWiseEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            tableGroup12.Name = "group1";
            tableGroup11.ChildGroups.Add(tableGroup12);
            tableGroup11.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup11.Name = "Detail";
            this.tblThemepageWiseEmployeeSummary.RowGroups.Add(tableGroup11);
            this.tblThemepageWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.375240325927734d), Telerik.Reporting.Drawing.Unit.Cm(1.4446264505386353d));
            this.tblThemepageWiseEmployeeSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblThemepageWiseEmployeeSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblThemepageWiseEmployeeSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblThemepageWiseEmployeeSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblThemepageWiseEmployeeSummary.Style.Font.Name = "Century Gothic";
            this.tblThemepageWiseEmployeeSummary.StyleName = "Normal.TableNormal";
            // 
            // textBox114
            // 
            this.textBox114.Name = "textBox114";
            this.textBox114.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.6513967514038086d), Telerik.Reporting.Drawing.Unit.Cm(0.6826258301734924d));
            this.textBox114.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox114.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox114.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox114.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox114.Style.Font.Name = "Century Gothic";
            this.textBox114.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox114.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox114.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox114.StyleName = "Normal.TableBody";
            this.textBox114.Value = "= Fields.Name";
            // 
            // textBox115
            // 
            this.textBox115.Name = "textBox115";
            this.textBox115.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.7410558462142944d), Telerik.Reporting.Drawing.Unit.Cm(0.6826258301734924d));
            this.textBox115.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox115.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox115.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox115.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox115.Style.Font.Name = "Century Gothic";
            this.textBox115.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox115.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox115.StyleName = "Normal.TableBody";
            this.textBox115.Value = "= Fields.CallbackNote";
            // 
            // textBox116
            // 
            this.textBox116.Name = "textBox116";
            this.textBox116.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1270930767059326d), Telerik.Reporting.Drawing.Unit.Cm(0.6826258301734924d));
            this.textBox116.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox116.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox116.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox116.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox116.Style.Font.Name = "Century Gothic";
            this.textBox116.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox116.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox116.StyleName = "Normal.TableBody";
            this.textBox116.Value = "= Fields.Transfer";
            // 
            // textBox117
            // 
            this.textBox117.Name = "textBox117";
            this.textBox117.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.2752268314361572d), Telerik.Reporting.Drawing.Unit.Cm(0.6826258301734924d));
            this.textBox117.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox117.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox117.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox117.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox117.Style.Font.Name = "Century Gothic";
            this.textBox117.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox117.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox117.StyleName = "Normal.TableBody";
            this.textBox117.Value = "= Fields.DirectHandling";
            // 
            // textBox118
            // 
            this.textBox118.Name = "textBox118";
            this.textBox118.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.448294639587402d), Telerik.Reporting.Drawing.Unit.Cm(0.6826258301734924d));
            this.textBox118.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox118.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox118.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox118.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox118.Style.Font.Name = "Century Gothic";
            this.textBox118.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox118.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox118.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox118.StyleName = "Normal.TableBody";
            this.textBox118.Value = "= Fields.TopicName";
            // 
            // textBox119
            // 
            this.textBox119.Name = "textBox119";
            this.textBox119.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.3318593502044678d), Telerik.Reporting.Drawing.Unit.Cm(0.6826258301734924d));
            this.textBox119.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox119.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox119.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox119.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox119.Style.Font.Name = "Century Gothic";
            this.textBox119.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox119.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox119.StyleName = "Normal.TableBody";
            this.textBox119.Value = "= Fields.AverageCallDuration";
            // 
            // textBox120
            // 
            this.textBox120.Format = "{0:0.00}";
            this.textBox120.Name = "textBox120";
            this.textBox120.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.0913541316986084d), Telerik.Reporting.Drawing.Unit.Cm(0.6826258301734924d));
            this.textBox120.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox120.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox120.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox120.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox120.Style.Font.Name = "Century Gothic";
            this.textBox120.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox120.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox120.StyleName = "Normal.TableBody";
            this.textBox120.Value = "= Fields.PercentageDirectHandling";
            // 
            // textBox121
            // 
            this.textBox121.Name = "textBox121";
            this.textBox121.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.7089579105377197d), Telerik.Reporting.Drawing.Unit.Cm(0.6826258301734924d));
            this.textBox121.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox121.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox121.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox121.Style.Font.Name = "Century Gothic";
            this.textBox121.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox121.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox121.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox121.StyleName = "Normal.TableBody";
            this.textBox121.Value = "= Fields.Total";
            // 
            // txtQuestionAnswerWiseEmployeeSummaryTitle
            // 
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.07287665456533432d), Telerik.Reporting.Drawing.Unit.Inch(6.5d));
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Name = "txtQuestionAnswerWiseEmployeeSummaryTitle";
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541d), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895d));
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Style.Font.Strikeout = false;
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Style.Font.Underline = false;
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Value = "Question/Answer wise employee\'s summary";
            // 
            // shape23
            // 
            this.shape23.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.18510669469833374d), Telerik.Reporting.Drawing.Unit.Cm(17.039165496826172d));
            this.shape23.Name = "shape23";
            this.shape23.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape23.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195d), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036d));
            this.shape23.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape23.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // txtQuestionAnswerWiseEmployeeSummaryDescription
            // 
            this.txtQuestionAnswerWiseEmployeeSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.18510669469833374d), Telerik.Reporting.Drawing.Unit.Cm(17.27729034423828d));
            this.txtQuestionAnswerWiseEmployeeSummaryDescription.Name = "txtQuestionAnswerWiseEmployeeSummaryDescription";
            this.txtQuestionAnswerWiseEmployeeSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812d), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059d));
            this.txtQuestionAnswerWiseEmployeeSummaryDescription.Style.Font.Name = "Century Gothic";
            this.txtQuestionAnswerWiseEmployeeSummaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtQuestionAnswerWiseEmployeeSummaryDescription.Value = "Question&nbsp;wise&nbsp;employee\'s summary description";
            // 
            // tblQuestionAnswerWiseEmployeeSummary
            // 
            this.tblQuestionAnswerWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.6513993740081787d)));
            this.tblQuestionAnswerWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(10.322042465209961d)));
            this.tblQuestionAnswerWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.7089582681655884d)));
            this.tblQuestionAnswerWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.091352939605713d)));
            this.tblQuestionAnswerWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.622901201248169d)));
            this.tblQuestionAnswerWiseEmployeeSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826258897781372d)));
            this.tblQuestionAnswerWiseEmployeeSummary.Body.SetCellContent(0, 0, this.textBox109);
            this.tblQuestionAnswerWiseEmployeeSummary.Body.SetCellContent(0, 1, this.textBox161);
            this.tblQuestionAnswerWiseEmployeeSummary.Body.SetCellContent(0, 4, this.textBox162);
            this.tblQuestionAnswerWiseEmployeeSummary.Body.SetCellContent(0, 3, this.textBox163);
            this.tblQuestionAnswerWiseEmployeeSummary.Body.SetCellContent(0, 2, this.textBox164);
            tableGroup13.ReportItem = this.textBox168;
            tableGroup14.Name = "group3";
            tableGroup14.ReportItem = this.textBox169;
            tableGroup15.Name = "group12";
            tableGroup15.ReportItem = this.textBox170;
            tableGroup16.Name = "group11";
            tableGroup16.ReportItem = this.textBox175;
            tableGroup17.Name = "group10";
            tableGroup17.ReportItem = this.textBox177;
            this.tblQuestionAnswerWiseEmployeeSummary.ColumnGroups.Add(tableGroup13);
            this.tblQuestionAnswerWiseEmployeeSummary.ColumnGroups.Add(tableGroup14);
            this.tblQuestionAnswerWiseEmployeeSummary.ColumnGroups.Add(tableGroup15);
            this.tblQuestionAnswerWiseEmployeeSummary.ColumnGroups.Add(tableGroup16);
            this.tblQuestionAnswerWiseEmployeeSummary.ColumnGroups.Add(tableGroup17);
            this.tblQuestionAnswerWiseEmployeeSummary.ColumnHeadersPrintOnEveryPage = true;
            this.tblQuestionAnswerWiseEmployeeSummary.DataSource = null;
            this.tblQuestionAnswerWiseEmployeeSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                        this.textBox109,
                        this.textBox161,
                        this.textBox162,
                        this.textBox163,
                        this.textBox164,
                        this.textBox168,
                        this.textBox169,
                        this.textBox170,
                        this.textBox175,
                        this.textBox177});
            this.tblQuestionAnswerWiseEmployeeSummary.KeepTogether = false;
            this.tblQuestionAnswerWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.18510669469833374d), Telerik.Reporting.Drawing.Unit.Cm(18.309165954589844d));
            this.tblQuestionAnswerWiseEmployeeSummary.Name = "tblQuestionAnswerWiseEmployeeSummary";
            this.tblQuestionAnswerWiseEmployeeSummary.NoDataMessage = "";
            this.tblQuestionAnswerWiseEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblQuestionAnswerWiseEmployeeSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblQuestionAnswerWiseEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblQuestionAnswerWiseEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblQuestionAnswerWiseEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblQuestionAnswerWiseEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            tableGroup19.Name = "group1";
            tableGroup18.ChildGroups.Add(tableGroup19);
            tableGroup18.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup18.Name = "Detail";
            this.tblQuestionAnswerWiseEmployeeSummary.RowGroups.Add(tableGroup18);
            this.tblQuestionAnswerWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.39665412902832d), Telerik.Reporting.Drawing.Unit.Cm(1.4446264505386353d));
            this.tblQuestionAnswerWiseEmployeeSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblQuestionAnswerWiseEmployeeSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblQuestionAnswerWiseEmployeeSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblQuestionAnswerWiseEmployeeSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblQuestionAnswerWiseEmployeeSummary.Style.Font.Name = "Century Gothic";
            this.tblQuestionAnswerWiseEmployeeSummary.StyleName = "Normal.TableNormal";
            // 
            // textBox109
            // 
            this.textBox109.Name = "textBox109";
            this.textBox109.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.6513967514038086d), Telerik.Reporting.Drawing.Unit.Cm(0.6826258301734924d));
            this.textBox109.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox109.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox109.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox109.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox109.Style.Font.Name = "Century Gothic";
            this.textBox109.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox109.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox109.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox109.StyleName = "Normal.TableBody";
            this.textBox109.Value = "= Fields.EmployeeName";
            // 
            // textBox161
            // 
            formattingRule1.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsQuestion", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule1.Style.Font.Bold = true;
            formattingRule2.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsQuestion", Telerik.Reporting.FilterOperator.Equal, "False"));
            formattingRule2.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.5D);
            this.textBox161.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule1,
            formattingRule2});
            this.textBox161.Name = "textBox161";
            this.textBox161.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(10.322044372558594d), Telerik.Reporting.Drawing.Unit.Cm(0.6826258301734924d));
            this.textBox161.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox161.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox161.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox161.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox161.Style.Font.Name = "Century Gothic";
            this.textBox161.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox161.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox161.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox161.StyleName = "Normal.TableBody";
            this.textBox161.Value = "= Fields.QuestionAnswer";
            // 
            // textBox162
            // 
            formattingRule3.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsQuestion", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule3.Style.Font.Bold = true;
            this.textBox162.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule3});
            this.textBox162.Name = "textBox162";
            this.textBox162.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.622901201248169d), Telerik.Reporting.Drawing.Unit.Cm(0.6826258301734924d));
            this.textBox162.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox162.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox162.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox162.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox162.Style.Font.Name = "Century Gothic";
            this.textBox162.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox162.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox162.StyleName = "Normal.TableBody";
            this.textBox162.Value = "= Fields.AverageDuration";
            // 
            // textBox163
            // 
            this.textBox163.Format = "{0:0.00}";
            this.textBox163.Name = "textBox163";
            this.textBox163.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.0913541316986084d), Telerik.Reporting.Drawing.Unit.Cm(0.6826258301734924d));
            this.textBox163.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox163.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox163.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox163.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox163.Style.Font.Name = "Century Gothic";
            this.textBox163.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox163.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox163.StyleName = "Normal.TableBody";
            this.textBox163.Value = "= Fields.Percentage";
            // 
            // textBox164
            // 
            formattingRule4.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsQuestion", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule4.Style.Font.Bold = true;
            this.textBox164.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule4});
            this.textBox164.Name = "textBox164";
            this.textBox164.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.7089579105377197d), Telerik.Reporting.Drawing.Unit.Cm(0.6826258301734924d));
            this.textBox164.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox164.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox164.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox164.Style.Font.Name = "Century Gothic";
            this.textBox164.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox164.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox164.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox164.StyleName = "Normal.TableBody";
            this.textBox164.Value = "= Fields.Total";
            // 
            // panelPopularThemepage
            // 
            this.panelPopularThemepage.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtPopularThemepagesDescription,
            this.txtPopularThemepagesTitle,
            this.shape17,
            this.grphPopularThemepages});
            this.panelPopularThemepage.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.010456721298396587d), Telerik.Reporting.Drawing.Unit.Inch(96.24008178710938d));
            this.panelPopularThemepage.Name = "panelPopularThemepage";
            this.panelPopularThemepage.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656d), Telerik.Reporting.Drawing.Unit.Cm(16.256004333496094d));
            // 
            // txtPopularThemepagesDescription
            // 
            this.txtPopularThemepagesDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213d), Telerik.Reporting.Drawing.Unit.Cm(0.9789583086967468d));
            this.txtPopularThemepagesDescription.Name = "txtPopularThemepagesDescription";
            this.txtPopularThemepagesDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812d), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059d));
            this.txtPopularThemepagesDescription.Style.Font.Name = "Century Gothic";
            this.txtPopularThemepagesDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9d);
            this.txtPopularThemepagesDescription.Value = "Popular themepages description";
            // 
            // txtPopularThemepagesTitle
            // 
            this.txtPopularThemepagesTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375d), Telerik.Reporting.Drawing.Unit.Inch(0.0833333358168602d));
            this.txtPopularThemepagesTitle.Name = "txtPopularThemepagesTitle";
            this.txtPopularThemepagesTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541d), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895d));
            this.txtPopularThemepagesTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtPopularThemepagesTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtPopularThemepagesTitle.Style.Font.Strikeout = false;
            this.txtPopularThemepagesTitle.Style.Font.Underline = false;
            this.txtPopularThemepagesTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtPopularThemepagesTitle.Value = "Popular themepages";
            // 
            // shape17
            // 
            this.shape17.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0d), Telerik.Reporting.Drawing.Unit.Cm(0.7619996666908264d));
            this.shape17.Name = "shape17";
            this.shape17.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape17.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195d), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036d));
            this.shape17.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape17.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // grphPopularThemepages
            // 
            graphGroup1.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            graphGroup1.Name = "titleGroup";
            graphGroup1.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Period", Telerik.Reporting.SortDirection.Asc));
            this.grphPopularThemepages.CategoryGroups.Add(graphGroup1);
            colorPalette1.Colors.Add(System.Drawing.Color.SteelBlue);
            colorPalette1.Colors.Add(System.Drawing.Color.SkyBlue);
            this.grphPopularThemepages.ColorPalette = colorPalette1;
            this.grphPopularThemepages.CoordinateSystems.Add(this.cartesianCoordinateSystem9);
            this.grphPopularThemepages.DataSource = null;
            this.grphPopularThemepages.Legend.Position = Telerik.Reporting.GraphItemPosition.East;
            this.grphPopularThemepages.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphPopularThemepages.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0d);
            this.grphPopularThemepages.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.00010001809278037399d), Telerik.Reporting.Drawing.Unit.Cm(2.1319499015808105d));
            this.grphPopularThemepages.Name = "grphPopularThemepages";
            this.grphPopularThemepages.NoDataMessage = "";
            this.grphPopularThemepages.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.grphPopularThemepages.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphPopularThemepages.NoDataStyle.Font.Name = "Century Gothic";
            this.grphPopularThemepages.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11d);
            this.grphPopularThemepages.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphPopularThemepages.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphPopularThemepages.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphPopularThemepages.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0d);
            this.grphPopularThemepages.Series.Add(this.barSeries12);
            this.grphPopularThemepages.SeriesGroups.Add(graphGroup2);
            this.grphPopularThemepages.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.557798385620117d), Telerik.Reporting.Drawing.Unit.Cm(13.616061210632324d));
            this.grphPopularThemepages.Style.Font.Name = "Century Gothic";
            this.grphPopularThemepages.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9d);
            this.grphPopularThemepages.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10d);
            this.grphPopularThemepages.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10d);
            this.grphPopularThemepages.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10d);
            this.grphPopularThemepages.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10d);
            graphTitle1.Position = Telerik.Reporting.GraphItemPosition.Inside;
            graphTitle1.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle1.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0d);
            graphTitle1.Style.Visible = false;
            graphTitle1.Text = "graph1";
            this.grphPopularThemepages.Titles.Add(graphTitle1);
            // 
            // cartesianCoordinateSystem9
            // 
            this.cartesianCoordinateSystem9.Name = "cartesianCoordinateSystem17";
            this.cartesianCoordinateSystem9.XAxis = this.graphAxis93;
            this.cartesianCoordinateSystem9.YAxis = this.graphAxis94;
            // 
            // graphAxis93
            // 
            this.graphAxis93.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis93.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1d);
            this.graphAxis93.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis93.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1d);
            this.graphAxis93.MinorGridLineStyle.Visible = false;
            this.graphAxis93.Name = "GraphAxis1";
            this.graphAxis93.Scale = numericalScale2;
            // 
            // graphAxis94
            // 
            this.graphAxis94.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis94.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1d);
            this.graphAxis94.MaxSize = Telerik.Reporting.Drawing.Unit.Inch(2.5d);
            this.graphAxis94.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis94.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1d);
            this.graphAxis94.MinorGridLineStyle.Visible = false;
            this.graphAxis94.Name = "GraphAxis2";
            this.graphAxis94.Scale = categoryScale2;
            // 
            // barSeries12
            // 
            this.barSeries12.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Clustered;
            this.barSeries12.CategoryGroup = graphGroup1;
            this.barSeries12.CoordinateSystem = this.cartesianCoordinateSystem9;
            this.barSeries12.LegendItem.Value = "= Fields.Location";
            graphGroup2.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Location"));
            graphGroup2.Name = "titleGroup1";
            graphGroup2.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Location", Telerik.Reporting.SortDirection.Asc));
            this.barSeries12.SeriesGroup = graphGroup2;
            this.barSeries12.X = "= (Fields.Value)";
            // 
            // panelSocialMedia
            // 
            this.panelSocialMedia.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtTotalSocialMediaContacts,
            this.grphHandlingTimeSocialMedia,
            this.grphHandlingTimeSocialMedia1,
            this.shape21,
            this.txtHandlingTimeSocialMediaTitle,
            this.txtHandlingTimeSocialMediaDescription,
            this.tblHandlingTimeSocialMedia,
            this.panel2});
            this.panelSocialMedia.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.010535494424402714d), Telerik.Reporting.Drawing.Unit.Inch(41.695274353027344d));
            this.panelSocialMedia.Name = "panelSocialMedia";
            this.panelSocialMedia.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(20.041744232177734d), Telerik.Reporting.Drawing.Unit.Cm(31.09999656677246d));
            // 
            // txtTotalSocialMediaContacts
            // 
            this.txtTotalSocialMediaContacts.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.21176677942276d), Telerik.Reporting.Drawing.Unit.Cm(4.600008487701416d));
            this.txtTotalSocialMediaContacts.Name = "txtTotalSocialMediaContacts";
        }
    }
}
