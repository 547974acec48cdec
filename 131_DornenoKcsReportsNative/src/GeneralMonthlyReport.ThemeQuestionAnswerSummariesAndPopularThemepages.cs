using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;
using Unit = Telerik.Reporting.Drawing.Unit;

namespace Dorneno.Kcs.Reports.Native
{
    public partial class GeneralMonthlyReport : Telerik.Reporting.Report
    {
        #region Component Designer generated code
        /// <summary>
        /// Required method for telerik Reporting designer support - 
        /// do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeThemeQuestionAnswerSummariesAndPopularThemepages()
        {
            Telerik.Reporting.TableGroup group11 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group12 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group13 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group14 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group15 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group16 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group17 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group18 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group20 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group19 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group21 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group22 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group23 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group24 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group25 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group27 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group26 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.Drawing.FormattingRule formattingRule1 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule2 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule3 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule4 = new Telerik.Reporting.Drawing.FormattingRule();
            this.textBox128.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox128.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox128.StyleName = "Normal.TableBody";
            this.textBox128.Value = "= Fields.Transfer";
            // 
            // textBox129
            // 
            this.textBox129.Name = "textBox129";
            this.textBox129.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.3016860485076904D), Telerik.Reporting.Drawing.Unit.Cm(0.68262583017349243D));
            this.textBox129.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox129.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox129.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox129.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox129.Style.Font.Name = "Century Gothic";
            this.textBox129.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox129.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox129.StyleName = "Normal.TableBody";
            this.textBox129.Value = "= Fields.DirectHandling";
            // 
            // textBox130
            // 
            this.textBox130.Name = "textBox130";
            this.textBox130.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.4482960700988769D), Telerik.Reporting.Drawing.Unit.Cm(0.68262583017349243D));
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
            // 
            // textBox132
            // 
            this.textBox132.Name = "textBox132";
            this.textBox132.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.9614444971084595D), Telerik.Reporting.Drawing.Unit.Cm(0.68262583017349243D));
            this.textBox132.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox132.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox132.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox132.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox132.Style.Font.Name = "Century Gothic";
            this.textBox132.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox132.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox132.StyleName = "Normal.TableBody";
            this.textBox132.Value = "= Fields.AverageCallDuration";
            // 
            // textBox133
            // 
            this.textBox133.Format = "{0:0.00}";
            this.textBox133.Name = "textBox133";
            this.textBox133.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.0913541316986084D), Telerik.Reporting.Drawing.Unit.Cm(0.68262583017349243D));
            this.textBox133.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox133.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox133.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox133.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox133.Style.Font.Name = "Century Gothic";
            this.textBox133.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox133.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox133.StyleName = "Normal.TableBody";
            this.textBox133.Value = "= Fields.PercentageDirectHandling";
            // 
            // textBox131
            // 
            this.textBox131.Name = "textBox131";
            this.textBox131.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.6295833587646484D), Telerik.Reporting.Drawing.Unit.Cm(0.68262583017349243D));
            this.textBox131.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox131.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox131.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox131.Style.Font.Name = "Century Gothic";
            this.textBox131.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox131.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox131.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox131.StyleName = "Normal.TableBody";
            this.textBox131.Value = "= Fields.Total";
            // 
            // txtProductWiseEmployeeSummaryDescription
            // 
            this.txtProductWiseEmployeeSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2645833194255829D), Telerik.Reporting.Drawing.Unit.Cm(5.079999923706055D));
            this.txtProductWiseEmployeeSummaryDescription.Name = "txtProductWiseEmployeeSummaryDescription";
            this.txtProductWiseEmployeeSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtProductWiseEmployeeSummaryDescription.Style.Font.Name = "Century Gothic";
            this.txtProductWiseEmployeeSummaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtProductWiseEmployeeSummaryDescription.Value = "Product wise&nbsp;employee\'s summary description";
            // 
            // shape18
            // 
            this.shape18.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.02645833231508732D), Telerik.Reporting.Drawing.Unit.Cm(4.8259973526000977D));
            this.shape18.Name = "shape18";
            this.shape18.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape18.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape18.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape18.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // txtProductWiseEmployeeSummaryTitle
            // 
            this.txtProductWiseEmployeeSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(1.6999969482421875D));
            this.txtProductWiseEmployeeSummaryTitle.Name = "txtProductWiseEmployeeSummaryTitle";
            this.txtProductWiseEmployeeSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtProductWiseEmployeeSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtProductWiseEmployeeSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtProductWiseEmployeeSummaryTitle.Style.Font.Strikeout = false;
            this.txtProductWiseEmployeeSummaryTitle.Style.Font.Underline = false;
            this.txtProductWiseEmployeeSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtProductWiseEmployeeSummaryTitle.Value = "Product wise employee\'s summary";
            // 
            // txtThemeWiseEmployeeSummaryTitle
            // 
            this.txtThemeWiseEmployeeSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.0833333358168602D), Telerik.Reporting.Drawing.Unit.Inch(4.900003910064697D));
            this.txtThemeWiseEmployeeSummaryTitle.Name = "txtThemeWiseEmployeeSummaryTitle";
            this.txtThemeWiseEmployeeSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtThemeWiseEmployeeSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtThemeWiseEmployeeSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtThemeWiseEmployeeSummaryTitle.Style.Font.Strikeout = false;
            this.txtThemeWiseEmployeeSummaryTitle.Style.Font.Underline = false;
            this.txtThemeWiseEmployeeSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtThemeWiseEmployeeSummaryTitle.Value = "Themepage wise employee\'s summary";
            // 
            // shape21
            // 
            this.shape21.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(12.954235076904297D));
            this.shape21.Name = "shape21";
            this.shape21.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape21.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape21.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape21.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // txtThemeWiseEmployeeSummaryDescription
            // 
            this.txtThemeWiseEmployeeSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.1482629030942917D), Telerik.Reporting.Drawing.Unit.Cm(13.137324333190918D));
            this.txtThemeWiseEmployeeSummaryDescription.Name = "txtThemeWiseEmployeeSummaryDescription";
            this.txtThemeWiseEmployeeSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtThemeWiseEmployeeSummaryDescription.Style.Font.Name = "Century Gothic";
            this.txtThemeWiseEmployeeSummaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtThemeWiseEmployeeSummaryDescription.Value = "Themepage&nbsp;wise&nbsp;employee\'s summary description";
            // 
            // tblThemeWiseEmployeeSummary
            // 
            this.tblThemeWiseEmployeeSummary.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ThemepageWiseEmployeeSummary"));
            this.tblThemeWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.0981154441833496D)));
            this.tblThemeWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.2039260864257812D)));
            this.tblThemeWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.6560419797897339D)));
            this.tblThemeWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.2454390525817871D)));
            this.tblThemeWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.1524121761322021D)));
            this.tblThemeWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.4256041049957275D)));
            this.tblThemeWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.1371676921844482D)));
            this.tblThemeWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.9824984073638916D)));
            this.tblThemeWiseEmployeeSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D)));
            this.tblThemeWiseEmployeeSummary.Body.SetCellContent(0, 0, this.textBox158);
            this.tblThemeWiseEmployeeSummary.Body.SetCellContent(0, 5, this.textBox159);
            this.tblThemeWiseEmployeeSummary.Body.SetCellContent(0, 4, this.textBox160);
            this.tblThemeWiseEmployeeSummary.Body.SetCellContent(0, 3, this.textBox161);
            this.tblThemeWiseEmployeeSummary.Body.SetCellContent(0, 1, this.textBox162);
            this.tblThemeWiseEmployeeSummary.Body.SetCellContent(0, 7, this.textBox163);
            this.tblThemeWiseEmployeeSummary.Body.SetCellContent(0, 6, this.textBox164);
            this.tblThemeWiseEmployeeSummary.Body.SetCellContent(0, 2, this.textBox165);
            group11.ReportItem = this.textBox166;
            group12.Name = "group3";
            group12.ReportItem = this.textBox167;
            group13.Name = "group12";
            group13.ReportItem = this.textBox168;
            group14.Name = "group2";
            group14.ReportItem = this.textBox169;
            group15.Name = "group";
            group15.ReportItem = this.textBox170;
            group16.ReportItem = this.textBox171;
            group17.Name = "group11";
            group17.ReportItem = this.textBox172;
            group18.Name = "group10";
            group18.ReportItem = this.textBox173;
            this.tblThemeWiseEmployeeSummary.ColumnGroups.Add(group11);
            this.tblThemeWiseEmployeeSummary.ColumnGroups.Add(group12);
            this.tblThemeWiseEmployeeSummary.ColumnGroups.Add(group13);
            this.tblThemeWiseEmployeeSummary.ColumnGroups.Add(group14);
            this.tblThemeWiseEmployeeSummary.ColumnGroups.Add(group15);
            this.tblThemeWiseEmployeeSummary.ColumnGroups.Add(group16);
            this.tblThemeWiseEmployeeSummary.ColumnGroups.Add(group17);
            this.tblThemeWiseEmployeeSummary.ColumnGroups.Add(group18);
            this.tblThemeWiseEmployeeSummary.ColumnHeadersPrintOnEveryPage = true;
            this.tblThemeWiseEmployeeSummary.DataSource = null;
            this.tblThemeWiseEmployeeSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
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
            this.tblThemeWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(14.153541564941406D));
            this.tblThemeWiseEmployeeSummary.Name = "tblThemeWiseEmployeeSummary";
            this.tblThemeWiseEmployeeSummary.NoDataMessage = "";
            this.tblThemeWiseEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblThemeWiseEmployeeSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblThemeWiseEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblThemeWiseEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblThemeWiseEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblThemeWiseEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            group19.Name = "group1";
            group20.ChildGroups.Add(group19);
            group20.Groupings.Add(new Telerik.Reporting.Grouping(null));
            group20.Name = "Detail";
            this.tblThemeWiseEmployeeSummary.RowGroups.Add(group20);
            this.tblThemeWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.90120506286621D), Telerik.Reporting.Drawing.Unit.Cm(1.4446263313293457D));
            this.tblThemeWiseEmployeeSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblThemeWiseEmployeeSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblThemeWiseEmployeeSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblThemeWiseEmployeeSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblThemeWiseEmployeeSummary.Style.Font.Name = "Century Gothic";
            this.tblThemeWiseEmployeeSummary.StyleName = "Normal.TableNormal";
            // 
            // textBox158
            // 
            this.textBox158.Name = "textBox158";
            this.textBox158.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.0981156826019287D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox158.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox158.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox158.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox158.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox158.Style.Font.Name = "Century Gothic";
            this.textBox158.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox158.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox158.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox158.StyleName = "Normal.TableBody";
            this.textBox158.Value = "= Fields.Name";
            // 
            // textBox159
            // 
            this.textBox159.Name = "textBox159";
            this.textBox159.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.4256036281585693D), Telerik.Reporting.Drawing.Unit.Cm(0.68262571096420288D));
            this.textBox159.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox159.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox159.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox159.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox159.Style.Font.Name = "Century Gothic";
            this.textBox159.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox159.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox159.StyleName = "Normal.TableBody";
            this.textBox159.Value = "= Fields.CallbackNote";
            // 
            // textBox160
            // 
            this.textBox160.Name = "textBox160";
            this.textBox160.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1524124145507812D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox160.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox160.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox160.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox160.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox160.Style.Font.Name = "Century Gothic";
            this.textBox160.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox160.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox160.StyleName = "Normal.TableBody";
            this.textBox160.Value = "= Fields.Transfer";
            // 
            // textBox161
            // 
            this.textBox161.Name = "textBox161";
            this.textBox161.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.245438575744629D), Telerik.Reporting.Drawing.Unit.Cm(0.68262571096420288D));
            this.textBox161.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox161.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox161.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox161.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox161.Style.Font.Name = "Century Gothic";
            this.textBox161.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox161.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox161.StyleName = "Normal.TableBody";
            this.textBox161.Value = "= Fields.DirectHandling";
            // 
            // textBox162
            // 
            this.textBox162.Name = "textBox162";
            this.textBox162.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.203925609588623D), Telerik.Reporting.Drawing.Unit.Cm(0.68262571096420288D));
            this.textBox162.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox162.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox162.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox162.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox162.Style.Font.Name = "Century Gothic";
            this.textBox162.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox162.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox162.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox162.StyleName = "Normal.TableBody";
            this.textBox162.Value = "= Fields.TopicName";
            // 
            // textBox163
            // 
            this.textBox163.Name = "textBox163";
            this.textBox163.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.982498288154602D), Telerik.Reporting.Drawing.Unit.Cm(0.68262571096420288D));
            this.textBox163.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox163.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox163.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox163.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox163.Style.Font.Name = "Century Gothic";
            this.textBox163.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox163.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox163.StyleName = "Normal.TableBody";
            this.textBox163.Value = "= Fields.AverageCallDuration";
            // 
            // textBox164
            // 
            this.textBox164.Format = "{0:0.00}";
            this.textBox164.Name = "textBox164";
            this.textBox164.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1371665000915527D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox164.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox164.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox164.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox164.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox164.Style.Font.Name = "Century Gothic";
            this.textBox164.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox164.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox164.StyleName = "Normal.TableBody";
            this.textBox164.Value = "= Fields.PercentageDirectHandling";
            // 
            // textBox165
            // 
            this.textBox165.Name = "textBox165";
            this.textBox165.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.6560419797897339D), Telerik.Reporting.Drawing.Unit.Cm(0.68262571096420288D));
            this.textBox165.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox165.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox165.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox165.Style.Font.Name = "Century Gothic";
            this.textBox165.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox165.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox165.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox165.StyleName = "Normal.TableBody";
            this.textBox165.Value = "= Fields.Total";
            // 
            // txtQuestionAnswerWiseEmployeeSummaryTitle
            // 
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.11245918273925781D), Telerik.Reporting.Drawing.Unit.Inch(6.699920654296875D));
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Name = "txtQuestionAnswerWiseEmployeeSummaryTitle";
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Style.Font.Strikeout = false;
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Style.Font.Underline = false;
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Value = "Question wise employee\'s summary";
            // 
            // shape23
            // 
            this.shape23.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.07397965341806412D), Telerik.Reporting.Drawing.Unit.Cm(17.526010513305664D));
            this.shape23.Name = "shape23";
            this.shape23.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape23.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape23.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape23.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // txtQuestionAnswerWiseEmployeeSummaryDescription
            // 
            this.txtQuestionAnswerWiseEmployeeSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.28564631938934326D), Telerik.Reporting.Drawing.Unit.Cm(17.79059410095215D));
            this.txtQuestionAnswerWiseEmployeeSummaryDescription.Name = "txtQuestionAnswerWiseEmployeeSummaryDescription";
            this.txtQuestionAnswerWiseEmployeeSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtQuestionAnswerWiseEmployeeSummaryDescription.Style.Font.Name = "Century Gothic";
            this.txtQuestionAnswerWiseEmployeeSummaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtQuestionAnswerWiseEmployeeSummaryDescription.Value = "Question&nbsp;wise&nbsp;employee\'s summary description";
            // 
            // tblQuestionAnswerWiseEmployeeSummary
            // 
            this.tblQuestionAnswerWiseEmployeeSummary.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.QuestionAnswerWiseEmployeeSummary"));
            this.tblQuestionAnswerWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.098114252090454D)));
            this.tblQuestionAnswerWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(10.289340019226074D)));
            this.tblQuestionAnswerWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.6560417413711548D)));
            this.tblQuestionAnswerWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.13716721534729D)));
            this.tblQuestionAnswerWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.723332405090332D)));
            this.tblQuestionAnswerWiseEmployeeSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D)));
            this.tblQuestionAnswerWiseEmployeeSummary.Body.SetCellContent(0, 0, this.textBox177);
            this.tblQuestionAnswerWiseEmployeeSummary.Body.SetCellContent(0, 1, this.textBox184);
            this.tblQuestionAnswerWiseEmployeeSummary.Body.SetCellContent(0, 4, this.textBox185);
            this.tblQuestionAnswerWiseEmployeeSummary.Body.SetCellContent(0, 3, this.textBox186);
            this.tblQuestionAnswerWiseEmployeeSummary.Body.SetCellContent(0, 2, this.textBox187);
            group21.ReportItem = this.textBox188;
            group22.Name = "group3";
            group22.ReportItem = this.textBox189;
            group23.Name = "group12";
            group23.ReportItem = this.textBox190;
            group24.Name = "group11";
            group24.ReportItem = this.textBox194;
            group25.Name = "group10";
            group25.ReportItem = this.textBox195;
            this.tblQuestionAnswerWiseEmployeeSummary.ColumnGroups.Add(group21);
            this.tblQuestionAnswerWiseEmployeeSummary.ColumnGroups.Add(group22);
            this.tblQuestionAnswerWiseEmployeeSummary.ColumnGroups.Add(group23);
            this.tblQuestionAnswerWiseEmployeeSummary.ColumnGroups.Add(group24);
            this.tblQuestionAnswerWiseEmployeeSummary.ColumnGroups.Add(group25);
            this.tblQuestionAnswerWiseEmployeeSummary.ColumnHeadersPrintOnEveryPage = true;
            this.tblQuestionAnswerWiseEmployeeSummary.DataSource = null;
            this.tblQuestionAnswerWiseEmployeeSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox177,
            this.textBox184,
            this.textBox185,
            this.textBox186,
            this.textBox187,
            this.textBox188,
            this.textBox189,
            this.textBox190,
            this.textBox194,
            this.textBox195});
            this.tblQuestionAnswerWiseEmployeeSummary.KeepTogether = false;
            this.tblQuestionAnswerWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.07397965341806412D), Telerik.Reporting.Drawing.Unit.Cm(18.822467803955078D));
            this.tblQuestionAnswerWiseEmployeeSummary.Name = "tblQuestionAnswerWiseEmployeeSummary";
            this.tblQuestionAnswerWiseEmployeeSummary.NoDataMessage = "";
            this.tblQuestionAnswerWiseEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblQuestionAnswerWiseEmployeeSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblQuestionAnswerWiseEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblQuestionAnswerWiseEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblQuestionAnswerWiseEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblQuestionAnswerWiseEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            group26.Name = "group1";
            group27.ChildGroups.Add(group26);
            group27.Groupings.Add(new Telerik.Reporting.Grouping(null));
            group27.Name = "Detail";
            this.tblQuestionAnswerWiseEmployeeSummary.RowGroups.Add(group27);
            this.tblQuestionAnswerWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.903995513916016D), Telerik.Reporting.Drawing.Unit.Cm(1.4446263313293457D));
            this.tblQuestionAnswerWiseEmployeeSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblQuestionAnswerWiseEmployeeSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblQuestionAnswerWiseEmployeeSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblQuestionAnswerWiseEmployeeSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblQuestionAnswerWiseEmployeeSummary.Style.Font.Name = "Century Gothic";
            this.tblQuestionAnswerWiseEmployeeSummary.StyleName = "Normal.TableNormal";
            // 
            // textBox177
            // 
            this.textBox177.Name = "textBox177";
            this.textBox177.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.0981156826019287D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox177.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox177.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox177.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox177.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox177.Style.Font.Name = "Century Gothic";
            this.textBox177.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox177.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox177.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox177.StyleName = "Normal.TableBody";
            this.textBox177.Value = "= Fields.EmployeeName";
            // 
            // textBox184
            // 
            formattingRule1.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsQuestion", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule1.Style.Font.Bold = true;
            formattingRule2.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsQuestion", Telerik.Reporting.FilterOperator.Equal, "False"));
            formattingRule2.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.5D);
            this.textBox184.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule1,
            formattingRule2});
            this.textBox184.Name = "textBox184";
            this.textBox184.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(10.289341926574707D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox184.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox184.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox184.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox184.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox184.Style.Font.Name = "Century Gothic";
            this.textBox184.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox184.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox184.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox184.StyleName = "Normal.TableBody";
            this.textBox184.Value = "= Fields.QuestionAnswer";
            // 
            // textBox185
            // 
            formattingRule3.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsQuestion", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule3.Style.Font.Bold = true;
            this.textBox185.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule3});
            this.textBox185.Name = "textBox185";
            this.textBox185.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.723332405090332D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox185.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox185.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox185.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox185.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox185.Style.Font.Name = "Century Gothic";
            this.textBox185.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox185.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox185.StyleName = "Normal.TableBody";
            this.textBox185.Value = "= Fields.AverageDuration";
            // 
            // textBox186
            // 
            this.textBox186.Format = "{0:0.00}";
            this.textBox186.Name = "textBox186";
            this.textBox186.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1371665000915527D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox186.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox186.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox186.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox186.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox186.Style.Font.Name = "Century Gothic";
            this.textBox186.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox186.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox186.StyleName = "Normal.TableBody";
            this.textBox186.Value = "= Fields.Percentage";
            // 
            // textBox187
            // 
            formattingRule4.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsQuestion", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule4.Style.Font.Bold = true;
            this.textBox187.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule4});
            this.textBox187.Name = "textBox187";
            this.textBox187.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.6560419797897339D), Telerik.Reporting.Drawing.Unit.Cm(0.68262571096420288D));
            this.textBox187.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox187.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox187.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox187.Style.Font.Name = "Century Gothic";
            this.textBox187.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox187.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox187.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox187.StyleName = "Normal.TableBody";
            this.textBox187.Value = "= Fields.Total";
            // 
            // panelPopularThemepage
            // 
            this.panelPopularThemepage.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtPopularThemepagesDescription,
            this.txtPopularThemepagesTitle,
            this.shape20,
            this.grphPopularThemepages});
            this.panelPopularThemepage.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(90.03939056396484D));
            this.panelPopularThemepage.Name = "panelPopularThemepage";
            this.panelPopularThemepage.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(21.19997787475586D));
            // 
            // txtPopularThemepagesDescription
            // 
            this.txtPopularThemepagesDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(0.9789583086967468D));
            this.txtPopularThemepagesDescription.Name = "txtPopularThemepagesDescription";
            this.txtPopularThemepagesDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtPopularThemepagesDescription.Style.Font.Name = "Century Gothic";
            this.txtPopularThemepagesDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtPopularThemepagesDescription.Value = "Popular Themepages description";
            // 
            // txtPopularThemepagesTitle
            // 
            this.txtPopularThemepagesTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.0833333358168602D));
            this.txtPopularThemepagesTitle.Name = "txtPopularThemepagesTitle";
            this.txtPopularThemepagesTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtPopularThemepagesTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtPopularThemepagesTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtPopularThemepagesTitle.Style.Font.Strikeout = false;
            this.txtPopularThemepagesTitle.Style.Font.Underline = false;
            this.txtPopularThemepagesTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtPopularThemepagesTitle.Value = "Popular Themepages";
            // 
            // shape20
            // 
            this.shape20.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7619996666908264D));
            this.shape20.Name = "shape20";
            this.shape20.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape20.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape20.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape20.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // grphPopularThemepages
            // 
            this.grphPopularThemepages.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.TopPopularThemeItemList"));
        }
        #endregion
    }
}
