namespace Dorneno.Kcs.Reports.Native
{
    /// <summary>
    /// Summary description for GeneralDailyReport.
    /// </summary>
    public partial class GeneralDailyReport : Telerik.Reporting.Report
    {
        private void InitializeSocialMediaAndStatusSummary()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralDailyReport));
            Telerik.Reporting.TableGroup group14 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group16 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group17 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group2 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group18 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group26 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group27 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group3 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group6 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group11 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group23 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.GraphGroup group19 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphGroup group22 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphTitle graphTitle74 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.NumericalScale numericalScale1 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale1 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.GraphGroup group21 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphGroup group24 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphGroup group25 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphGroup group29 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphTitle graphTitle75 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.NumericalScale numericalScale3 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale2 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.GraphGroup group30 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphGroup group28 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.TableGroup group67 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group31 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group34 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group35 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group36 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group37 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group38 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group39 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group74 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group75 = new Telerik.Reporting.TableGroup();
            this.tblHandlingTimeSocialMedia.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerHandlingTimeNormTableDataForSocialMedia"));
            this.tblHandlingTimeSocialMedia.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.5930001735687256D)));
            this.tblHandlingTimeSocialMedia.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.8310000896453857D)));
            this.tblHandlingTimeSocialMedia.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.3039999008178711D)));
            this.tblHandlingTimeSocialMedia.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.182999849319458D)));
            this.tblHandlingTimeSocialMedia.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.1060001850128174D)));
            this.tblHandlingTimeSocialMedia.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6830000877380371D)));
            this.tblHandlingTimeSocialMedia.Body.SetCellContent(0, 1, this.textBox125);
            this.tblHandlingTimeSocialMedia.Body.SetCellContent(0, 2, this.textBox179);
            this.tblHandlingTimeSocialMedia.Body.SetCellContent(0, 3, this.textBox180);
            this.tblHandlingTimeSocialMedia.Body.SetCellContent(0, 0, this.textBox200);
            this.tblHandlingTimeSocialMedia.Body.SetCellContent(0, 4, this.textBox197);
            group14.Name = "group14";
            group14.ReportItem = this.textBox196;
            group16.ReportItem = this.textBox181;
            group17.ReportItem = this.textBox191;
            group2.Name = "group2";
            group2.ReportItem = this.textBox192;
            group18.Name = "group15";
            group18.ReportItem = this.textBox198;
            this.tblHandlingTimeSocialMedia.ColumnGroups.Add(group14);
            this.tblHandlingTimeSocialMedia.ColumnGroups.Add(group16);
            this.tblHandlingTimeSocialMedia.ColumnGroups.Add(group17);
            this.tblHandlingTimeSocialMedia.ColumnGroups.Add(group2);
            this.tblHandlingTimeSocialMedia.ColumnGroups.Add(group18);
            this.tblHandlingTimeSocialMedia.DataSource = null;
            this.tblHandlingTimeSocialMedia.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox125,
            this.textBox179,
            this.textBox180,
            this.textBox200,
            this.textBox197,
            this.textBox196,
            this.textBox181,
            this.textBox191,
            this.textBox192,
            this.textBox198});
            this.tblHandlingTimeSocialMedia.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23800000548362732D), Telerik.Reporting.Drawing.Unit.Cm(2.2969999313354492D));
            this.tblHandlingTimeSocialMedia.Name = "tblHandlingTimeSocialMedia";
            group27.Name = "group1";
            group26.ChildGroups.Add(group27);
            group26.Groupings.Add(new Telerik.Reporting.Grouping(null));
            group26.Name = "Detail";
            this.tblHandlingTimeSocialMedia.RowGroups.Add(group26);
            this.tblHandlingTimeSocialMedia.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(13.017000198364258D), Telerik.Reporting.Drawing.Unit.Cm(1.4450000524520874D));
            this.tblHandlingTimeSocialMedia.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblHandlingTimeSocialMedia.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblHandlingTimeSocialMedia.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblHandlingTimeSocialMedia.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblHandlingTimeSocialMedia.Style.Font.Name = "Century Gothic";
            this.tblHandlingTimeSocialMedia.StyleName = "Normal.TableNormal";
            // 
            // textBox125
            // 
            this.textBox125.Name = "textBox125";
            this.textBox125.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.8310000896453857D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
            this.textBox125.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox125.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox125.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox125.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox125.Style.Font.Name = "Century Gothic";
            this.textBox125.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox125.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox125.StyleName = "Normal.TableBody";
            this.textBox125.Value = "= Fields.WithInTime";
            // 
            // textBox179
            // 
            this.textBox179.Name = "textBox179";
            this.textBox179.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.3039999008178711D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
            this.textBox179.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox179.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox179.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox179.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox179.Style.Font.Name = "Century Gothic";
            this.textBox179.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox179.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox179.StyleName = "Normal.TableBody";
            this.textBox179.Value = "= Fields.OutsideTime";
            // 
            // textBox180
            // 
            this.textBox180.Name = "textBox180";
            this.textBox180.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1830000877380371D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
            this.textBox180.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox180.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox180.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox180.Style.Font.Name = "Century Gothic";
            this.textBox180.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox180.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox180.StyleName = "Normal.TableBody";
            this.textBox180.Value = "= (Fields.WithInTime + Fields.OutsideTime)";
            // 
            // textBox200
            // 
            this.textBox200.Name = "textBox200";
            this.textBox200.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5929999351501465D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
            this.textBox200.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox200.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox200.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox200.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox200.Style.Font.Name = "Century Gothic";
            this.textBox200.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox200.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox200.StyleName = "Normal.TableBody";
            this.textBox200.Value = "= Fields.Type";
            // 
            // textBox197
            // 
            this.textBox197.Name = "textBox197";
            this.textBox197.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1059999465942383D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
            this.textBox197.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox197.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox197.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox197.Style.Font.Name = "Century Gothic";
            this.textBox197.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox197.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox197.StyleName = "Normal.TableBody";
            this.textBox197.Value = "= Fields.Percentage";
            // 
            // shape24
            // 
            this.shape24.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951D));
            this.shape24.Name = "shape24";
            this.shape24.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape24.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.071999996900558472D));
            this.shape24.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape24.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtHandlingTimeSocialMediaTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.093999996781349182D), Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D));
            this.txtHandlingTimeSocialMediaTitle.Name = "txtHandlingTimeSocialMediaTitle";
            this.txtHandlingTimeSocialMediaTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4749999046325684D), Telerik.Reporting.Drawing.Unit.Inch(0.20000000298023224D));
            this.txtHandlingTimeSocialMediaTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtHandlingTimeSocialMediaTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtHandlingTimeSocialMediaTitle.Style.Font.Strikeout = false;
            this.txtHandlingTimeSocialMediaTitle.Style.Font.Underline = false;
            this.txtHandlingTimeSocialMediaTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtHandlingTimeSocialMediaTitle.Value = "Contacts handling time [Social media channel]";
            this.txtHandlingTimeSocialMediaDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23800000548362732D), Telerik.Reporting.Drawing.Unit.Cm(1D));
            this.txtHandlingTimeSocialMediaDescription.Name = "txtHandlingTimeSocialMediaDescription";
            this.txtHandlingTimeSocialMediaDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.049999237060547D), Telerik.Reporting.Drawing.Unit.Cm(1.0160000324249268D));
            this.txtHandlingTimeSocialMediaDescription.Style.Font.Name = "Century Gothic";
            this.txtHandlingTimeSocialMediaDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtHandlingTimeSocialMediaDescription.Value = ((string)(resources.GetObject("txtHandlingTimeSocialMediaDescription.Value")));
            this.txtSocialMediaMetricTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.059999998658895493D), Telerik.Reporting.Drawing.Unit.Inch(3.8580000400543213D));
            this.txtSocialMediaMetricTitle.Name = "txtSocialMediaMetricTitle";
            this.txtSocialMediaMetricTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4749999046325684D), Telerik.Reporting.Drawing.Unit.Inch(0.20000000298023224D));
            this.txtSocialMediaMetricTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtSocialMediaMetricTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtSocialMediaMetricTitle.Style.Font.Strikeout = false;
            this.txtSocialMediaMetricTitle.Style.Font.Underline = false;
            this.txtSocialMediaMetricTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtSocialMediaMetricTitle.Value = "Social media metric";
            this.tblSocialMediaMetricTable.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.SocialMediaContactsMetricTable"));
            this.tblSocialMediaMetricTable.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.868000030517578D)));
            this.tblSocialMediaMetricTable.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.1499998569488525D)));
            this.tblSocialMediaMetricTable.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.2699997425079346D)));
            this.tblSocialMediaMetricTable.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.3549997806549072D)));
            this.tblSocialMediaMetricTable.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6830000877380371D)));
            this.tblSocialMediaMetricTable.Body.SetCellContent(0, 1, this.textBox201);
            this.tblSocialMediaMetricTable.Body.SetCellContent(0, 2, this.textBox202);
            this.tblSocialMediaMetricTable.Body.SetCellContent(0, 3, this.textBox203);
            this.tblSocialMediaMetricTable.Body.SetCellContent(0, 0, this.textBox209);
            group3.Name = "group16";
            group3.ReportItem = this.textBox193;
            group6.ReportItem = this.textBox205;
            group.Name = "group";
            group.ReportItem = this.textBox206;
            group11.Name = "group5";
            group11.ReportItem = this.textBox207;
            this.tblSocialMediaMetricTable.ColumnGroups.Add(group3);
            this.tblSocialMediaMetricTable.ColumnGroups.Add(group6);
            this.tblSocialMediaMetricTable.ColumnGroups.Add(group);
            this.tblSocialMediaMetricTable.ColumnGroups.Add(group11);
            this.tblSocialMediaMetricTable.DataSource = null;
            this.tblSocialMediaMetricTable.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox201,
            this.textBox202,
            this.textBox203,
            this.textBox209,
            this.textBox193,
            this.textBox205,
            this.textBox206,
            this.textBox207});
            this.tblSocialMediaMetricTable.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.16899999976158142D), Telerik.Reporting.Drawing.Unit.Cm(11.87399959564209D));
            this.tblSocialMediaMetricTable.Name = "tblSocialMediaMetricTable";
            group23.Groupings.Add(new Telerik.Reporting.Grouping(null));
            group23.Name = "Detail";
            this.tblSocialMediaMetricTable.RowGroups.Add(group23);
            this.tblSocialMediaMetricTable.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(12.642999649047852D), Telerik.Reporting.Drawing.Unit.Cm(1.4450000524520874D));
            this.tblSocialMediaMetricTable.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblSocialMediaMetricTable.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblSocialMediaMetricTable.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblSocialMediaMetricTable.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblSocialMediaMetricTable.Style.Font.Name = "Century Gothic";
            this.tblSocialMediaMetricTable.StyleName = "Normal.TableNormal";
            // 
            // textBox201
            // 
            this.textBox201.KeepTogether = false;
            this.textBox201.Name = "textBox201";
            this.textBox201.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.1500000953674316D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
            this.textBox201.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox201.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox201.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox201.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox201.Style.Font.Name = "Century Gothic";
            this.textBox201.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox201.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox201.StyleName = "Normal.TableBody";
            this.textBox201.Value = "= Fields.WithInTime";
            // 
            // textBox202
            // 
            this.textBox202.KeepTogether = false;
            this.textBox202.Name = "textBox202";
            this.textBox202.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.2699999809265137D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
            this.textBox202.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox202.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox202.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox202.Style.Font.Name = "Century Gothic";
            this.textBox202.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox202.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox202.StyleName = "Normal.TableBody";
            this.textBox202.Value = "= Fields.OutsideTime";
            // 
            // textBox203
            // 
            this.textBox203.KeepTogether = false;
            this.textBox203.Name = "textBox203";
            this.textBox203.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.3550000190734863D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
            this.textBox203.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox203.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox203.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox203.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox203.Style.Font.Name = "Century Gothic";
            this.textBox203.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox203.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox203.StyleName = "Normal.TableBody";
            this.textBox203.Value = "= (Fields.WithInTime + Fields.OutsideTime)";
            // 
            // textBox209
            // 
            this.textBox209.Name = "textBox209";
            this.textBox209.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.868000030517578D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
            this.textBox209.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox209.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox209.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox209.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox209.Style.Font.Name = "Century Gothic";
            this.textBox209.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox209.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox209.StyleName = "Normal.TableBody";
            this.textBox209.Value = "= Fields.Type";
            this.txtTotalMessagesMadeSocialMediaMetric.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.18000000715255737D), Telerik.Reporting.Drawing.Unit.Cm(13.652999877929688D));
            this.txtTotalMessagesMadeSocialMediaMetric.Name = "txtTotalMessagesMadeSocialMediaMetric";
            this.txtTotalMessagesMadeSocialMediaMetric.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(9.15999984741211D), Telerik.Reporting.Drawing.Unit.Cm(0.50800001621246338D));
            this.txtTotalMessagesMadeSocialMediaMetric.Style.Font.Name = "Century Gothic";
            this.txtTotalMessagesMadeSocialMediaMetric.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            this.txtTotalMessagesMadeSocialMediaMetric.Value = ((string)(resources.GetObject("txtTotalMessagesMadeSocialMediaMetric.Value")));
            this.txtSocialMediaMetricDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.15299999713897705D), Telerik.Reporting.Drawing.Unit.Cm(10.567000389099121D));
            this.txtSocialMediaMetricDescription.Name = "txtSocialMediaMetricDescription";
            this.txtSocialMediaMetricDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.049999237060547D), Telerik.Reporting.Drawing.Unit.Cm(1.0160000324249268D));
            this.txtSocialMediaMetricDescription.Style.Font.Name = "Century Gothic";
            this.txtSocialMediaMetricDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtSocialMediaMetricDescription.Value = "Social media description";
            this.shape25.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(10.350000381469727D));
            this.shape25.Name = "shape25";
            this.shape25.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape25.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.071999996900558472D));
            this.shape25.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape25.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.grphContactHandlingSocialMedia.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerHandlingTimeNormForSocialMedia"));
            group19.Name = "ctgGrpPhoneChannel";
            this.grphContactHandlingSocialMedia.CategoryGroups.Add(group19);
            this.grphContactHandlingSocialMedia.CoordinateSystems.Add(this.polarCoordinateSystem14);
            this.grphContactHandlingSocialMedia.DataSource = null;
            this.grphContactHandlingSocialMedia.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphContactHandlingSocialMedia.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphContactHandlingSocialMedia.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(13.645000457763672D), Telerik.Reporting.Drawing.Unit.Cm(2.2969999313354492D));
            this.grphContactHandlingSocialMedia.Name = "grphContactHandlingSocialMedia";
            this.grphContactHandlingSocialMedia.NoDataMessage = "";
            this.grphContactHandlingSocialMedia.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.grphContactHandlingSocialMedia.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphContactHandlingSocialMedia.NoDataStyle.Font.Name = "Century Gothic";
            this.grphContactHandlingSocialMedia.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphContactHandlingSocialMedia.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphContactHandlingSocialMedia.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphContactHandlingSocialMedia.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphContactHandlingSocialMedia.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphContactHandlingSocialMedia.Series.Add(this.barSeries16);
            group22.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            group22.Name = "srsGrpPhoneChannel";
            this.grphContactHandlingSocialMedia.SeriesGroups.Add(group22);
            this.grphContactHandlingSocialMedia.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(5.6570000648498535D), Telerik.Reporting.Drawing.Unit.Cm(3.809999942779541D));
            this.grphContactHandlingSocialMedia.Style.Font.Name = "Century Gothic";
            this.grphContactHandlingSocialMedia.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.grphContactHandlingSocialMedia.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphContactHandlingSocialMedia.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphContactHandlingSocialMedia.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphContactHandlingSocialMedia.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            graphTitle74.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphTitle74.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle74.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle74.Style.Visible = false;
            graphTitle74.Text = "graph2";
            this.grphContactHandlingSocialMedia.Titles.Add(graphTitle74);
            this.polarCoordinateSystem14.AngularAxis = graphAxis74;
            this.polarCoordinateSystem14.Name = "polarCoordinateSystem3";
            this.polarCoordinateSystem14.RadialAxis = graphAxis75;
            graphAxis74.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            graphAxis74.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            graphAxis74.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            graphAxis74.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            graphAxis74.MinorGridLineStyle.Visible = false;
            graphAxis74.Name = "GraphAxis2";
            graphAxis74.Scale = numericalScale1;
            graphAxis74.Style.Visible = false;
            graphAxis75.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            graphAxis75.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            graphAxis75.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            graphAxis75.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            graphAxis75.MinorGridLineStyle.Visible = false;
            graphAxis75.Name = "GraphAxis1";
            categoryScale1.SpacingSlotCount = 0D;
            graphAxis75.Scale = categoryScale1;
            graphAxis75.Style.Visible = false;
            this.barSeries16.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked100;
            group21.Name = "ctgGrpPhoneChannel";
            this.barSeries16.CategoryGroup = group21;
            this.barSeries16.CoordinateSystem = this.polarCoordinateSystem14;
            this.barSeries16.DataPointLabel = "= Fields.Value";
            this.barSeries16.LegendItem.Value = "= Fields.Period";
            group24.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            group24.Name = "srsGrpPhoneChannel";
            this.barSeries16.SeriesGroup = group24;
            this.barSeries16.X = "= Fields.Value";
            this.graph1.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.SocialMediaContactsMetric"));
            group25.Name = "ctgGrpPhoneChannel";
            this.graph1.CategoryGroups.Add(group25);
            this.graph1.CoordinateSystems.Add(this.polarCoordinateSystem15);
            this.graph1.DataSource = null;
            this.graph1.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.graph1.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.graph1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(13.26099967956543D), Telerik.Reporting.Drawing.Unit.Cm(11.583000183105469D));
            this.graph1.Name = "graph1";
            this.graph1.NoDataMessage = "";
            this.graph1.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.graph1.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.graph1.NoDataStyle.Font.Name = "Century Gothic";
            this.graph1.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.graph1.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.graph1.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.graph1.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.graph1.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.graph1.Series.Add(this.barSeries17);
            group29.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            group29.Name = "srsGrpPhoneChannel";
            this.graph1.SeriesGroups.Add(group29);
            this.graph1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(6.0269999504089355D), Telerik.Reporting.Drawing.Unit.Cm(4.769000053405762D));
            this.graph1.Style.Font.Name = "Century Gothic";
            this.graph1.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.graph1.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.graph1.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.graph1.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.graph1.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            graphTitle75.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphTitle75.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle75.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle75.Style.Visible = false;
            graphTitle75.Text = "graph2";
            this.graph1.Titles.Add(graphTitle75);
            this.polarCoordinateSystem15.AngularAxis = graphAxis76;
            this.polarCoordinateSystem15.Name = "polarCoordinateSystem3";
            this.polarCoordinateSystem15.RadialAxis = graphAxis77;
            graphAxis76.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            graphAxis76.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            graphAxis76.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            graphAxis76.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            graphAxis76.MinorGridLineStyle.Visible = false;
            graphAxis76.Name = "GraphAxis2";
            graphAxis76.Scale = numericalScale3;
            graphAxis76.Style.Visible = false;
            graphAxis77.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            graphAxis77.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            graphAxis77.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            graphAxis77.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            graphAxis77.MinorGridLineStyle.Visible = false;
            graphAxis77.Name = "GraphAxis1";
            categoryScale2.SpacingSlotCount = 0D;
            graphAxis77.Scale = categoryScale2;
            graphAxis77.Style.Visible = false;
            this.barSeries17.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked100;
            group30.Name = "ctgGrpPhoneChannel";
            this.barSeries17.CategoryGroup = group30;
            this.barSeries17.CoordinateSystem = this.polarCoordinateSystem15;
            this.barSeries17.DataPointLabel = "= Fields.Value";
            this.barSeries17.LegendItem.Value = "= Fields.Period";
            group28.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            group28.Name = "srsGrpPhoneChannel";
            this.barSeries17.SeriesGroup = group28;
            this.barSeries17.X = "= Fields.Value";
            this.panelEmployeeProductivitySummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtStatusWiseEmployeeSummary,
            this.txtStatusWiseEmployeeDescription,
            this.tblStatusWiseEmployeeSummary,
            this.shape29,
            this.txtChannelWiseEmployeeSummary,
            this.shape14,
            this.txtChannelWiseEmployeeDescription,
            this.tblChannelWiseEmployeeSummary,
            this.txtEmailWiseEmployeeTitle,
            this.txtEmailWiseEmployeeDescription,
            this.shape30,
            this.tblEmailWiseEmployeeSummary,
            this.txtPhoneWiseEmployeeSummaryTitle,
            this.shape31,
            this.txtPhoneWiseEmployeeSummaryDescription,
            this.tblPhoneWiseEmployeeSummary,
            this.txtLetterWiseEmployeeSummaryTitle,
            this.txtLetterWiseEmployeeSummaryDescription,
            this.shape32,
            this.tblLetterWiseEmployeeSummary,
            this.txtEmployeeEmailHandlingTitle,
            this.shape39,
            this.txtEmployeeEmailHandlingDescription,
            this.tblEmployeeEmailHandling});
            this.panelEmployeeProductivitySummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(285.6610107421875D));
            this.panelEmployeeProductivitySummary.Name = "panelEmployeeProductivitySummary";
            this.panelEmployeeProductivitySummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(20.006000518798828D), Telerik.Reporting.Drawing.Unit.Cm(27.399999618530273D));
            this.txtStatusWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.076999999582767487D), Telerik.Reporting.Drawing.Unit.Inch(0.15700000524520874D));
            this.txtStatusWiseEmployeeSummary.Name = "txtStatusWiseEmployeeSummary";
            this.txtStatusWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4749999046325684D), Telerik.Reporting.Drawing.Unit.Inch(0.20000000298023224D));
            this.txtStatusWiseEmployeeSummary.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtStatusWiseEmployeeSummary.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtStatusWiseEmployeeSummary.Style.Font.Strikeout = false;
            this.txtStatusWiseEmployeeSummary.Style.Font.Underline = false;
            this.txtStatusWiseEmployeeSummary.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtStatusWiseEmployeeSummary.Value = "Status-wise employee\'s summary";
            this.txtStatusWiseEmployeeDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.19599999487400055D), Telerik.Reporting.Drawing.Unit.Cm(1.1829999685287476D));
            this.txtStatusWiseEmployeeDescription.Name = "txtStatusWiseEmployeeDescription";
            this.txtStatusWiseEmployeeDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.049999237060547D), Telerik.Reporting.Drawing.Unit.Cm(1.0160000324249268D));
            this.txtStatusWiseEmployeeDescription.Style.Font.Name = "Century Gothic";
            this.txtStatusWiseEmployeeDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtStatusWiseEmployeeDescription.Value = "Status-wise employee\'s summary description";
            this.tblStatusWiseEmployeeSummary.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.EmployeeStatusWiseSummary"));
            this.tblStatusWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.2659997940063477D)));
            this.tblStatusWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.0049998760223389D)));
            this.tblStatusWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.3659999370574951D)));
            this.tblStatusWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.1500000953674316D)));
            this.tblStatusWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.2710001468658447D)));
            this.tblStatusWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.0069999694824219D)));
            this.tblStatusWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2D)));
            this.tblStatusWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.318000078201294D)));
            this.tblStatusWiseEmployeeSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6830000877380371D)));
            this.tblStatusWiseEmployeeSummary.Body.SetCellContent(0, 0, this.textBox255);
            this.tblStatusWiseEmployeeSummary.Body.SetCellContent(0, 2, this.textBox257);
            this.tblStatusWiseEmployeeSummary.Body.SetCellContent(0, 1, this.textBox260);
            this.tblStatusWiseEmployeeSummary.Body.SetCellContent(0, 5, this.textBox261);
            this.tblStatusWiseEmployeeSummary.Body.SetCellContent(0, 4, this.textBox262);
            this.tblStatusWiseEmployeeSummary.Body.SetCellContent(0, 3, this.textBox263);
            this.tblStatusWiseEmployeeSummary.Body.SetCellContent(0, 6, this.textBox264);
            this.tblStatusWiseEmployeeSummary.Body.SetCellContent(0, 7, this.textBox54);
            group67.ReportItem = this.textBox266;
            group31.Name = "group3";
            group31.ReportItem = this.textBox267;
            group34.ReportItem = this.textBox270;
            group35.Name = "group11";
            group35.ReportItem = this.textBox271;
            group36.Name = "group10";
            group36.ReportItem = this.textBox272;
            group37.Name = "group9";
            group37.ReportItem = this.textBox273;
            group38.Name = "group19";
            group38.ReportItem = this.textBox274;
            group39.Name = "group23";
            group39.ReportItem = this.textBox258;
            this.tblStatusWiseEmployeeSummary.ColumnGroups.Add(group67);
            this.tblStatusWiseEmployeeSummary.ColumnGroups.Add(group31);
            this.tblStatusWiseEmployeeSummary.ColumnGroups.Add(group34);
            this.tblStatusWiseEmployeeSummary.ColumnGroups.Add(group35);
            this.tblStatusWiseEmployeeSummary.ColumnGroups.Add(group36);
            this.tblStatusWiseEmployeeSummary.ColumnGroups.Add(group37);
            this.tblStatusWiseEmployeeSummary.ColumnGroups.Add(group38);
            this.tblStatusWiseEmployeeSummary.ColumnGroups.Add(group39);
            this.tblStatusWiseEmployeeSummary.ColumnHeadersPrintOnEveryPage = true;
            this.tblStatusWiseEmployeeSummary.DataSource = null;
            this.tblStatusWiseEmployeeSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox255,
            this.textBox257,
            this.textBox260,
            this.textBox261,
            this.textBox262,
            this.textBox263,
            this.textBox264,
            this.textBox54,
            this.textBox266,
            this.textBox267,
            this.textBox270,
            this.textBox271,
            this.textBox272,
            this.textBox273,
            this.textBox274,
            this.textBox258});
            this.tblStatusWiseEmployeeSummary.KeepTogether = false;
            this.tblStatusWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(2.4530000686645508D));
            this.tblStatusWiseEmployeeSummary.Name = "tblStatusWiseEmployeeSummary";
            this.tblStatusWiseEmployeeSummary.NoDataMessage = "";
            this.tblStatusWiseEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblStatusWiseEmployeeSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblStatusWiseEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblStatusWiseEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblStatusWiseEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblStatusWiseEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            group75.Name = "group1";
            group74.ChildGroups.Add(group75);
            group74.Groupings.Add(new Telerik.Reporting.Grouping(null));
            group74.Name = "Detail";
            this.tblStatusWiseEmployeeSummary.RowGroups.Add(group74);
            this.tblStatusWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.382999420166016D), Telerik.Reporting.Drawing.Unit.Cm(1.4450000524520874D));
            this.tblStatusWiseEmployeeSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblStatusWiseEmployeeSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblStatusWiseEmployeeSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblStatusWiseEmployeeSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblStatusWiseEmployeeSummary.Style.Font.Name = "Century Gothic";
            this.tblStatusWiseEmployeeSummary.StyleName = "Normal.TableNormal";
        }
    }
}
