/*
 * Builds the layout for three employee summary sections of the monthly location report:
 * product-wise, themepage-wise and question/answer-wise. Each section is stacked from top to
 * bottom as a coloured title, a horizontal rule that starts where the title ends, a small
 * description text and a table. Each table gets one body row of text boxes bound to data fields, a
 * header row made from column groups whose report items are the header cells, and a detail row
 * group that repeats the body row once per data record. The tables start with no data source, so
 * they show rows only once one is assigned.
 */
namespace Dorneno.Kcs.Reports.Native
{
    public partial class LocationMonthlyReport : Telerik.Reporting.Report
    {
        /// <summary>
        /// Every table, text box and shape it touches is an existing field that is dereferenced
        /// directly, so each must already be created before this runs. Column and row groups are
        /// added to the tables on every call, so calling it twice would attach a second set of
        /// groups to the same tables.
        /// </summary>
        private void InitializeProductAndThemeEmployeeSummaries()
        {
            // Groups 17 to 24 are the product table's columns and 28 and 29 are its rows. Groups
            // 30 to 37 and 41 and 42 do the same for the themepage table, and 43 to 47 and 48 and
            // 49 for the question table. They can be locals because each table holds on to them
            // once they are added.
            Telerik.Reporting.TableGroup tableGroup17 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup18 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup19 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup20 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup21 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup22 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup23 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup24 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup28 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup29 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup30 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup31 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup32 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup33 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup34 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup35 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup36 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup37 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup41 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup42 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup43 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup44 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup45 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup46 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup47 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup48 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup49 = new Telerik.Reporting.TableGroup();
            // Both rules are attached only to textBox161 further down, where they change the look
            // of the question column according to the IsQuestion field.
            Telerik.Reporting.Drawing.FormattingRule formattingRule1 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule2 = new Telerik.Reporting.Drawing.FormattingRule();
            // SetCellContent takes the row and then the column, so the call order doesn't matter.
            // Following each box's Value, the columns are 0 Name, 1 TopicName, 2 Total, 3
            // DirectHandling, 4 Transfer, 5 CallbackNote, 6 PercentageDirectHandling and 7
            // AverageCallDuration. To move a box, change its column index here and move its header
            // group to the same position.
            this.tblProductWiseEmployeeSummary.Body.SetCellContent(0, 0, this.textBox126);
            this.tblProductWiseEmployeeSummary.Body.SetCellContent(0, 5, this.textBox127);
            this.tblProductWiseEmployeeSummary.Body.SetCellContent(0, 4, this.textBox128);
            this.tblProductWiseEmployeeSummary.Body.SetCellContent(0, 3, this.textBox129);
            this.tblProductWiseEmployeeSummary.Body.SetCellContent(0, 1, this.textBox130);
            this.tblProductWiseEmployeeSummary.Body.SetCellContent(0, 7, this.textBox132);
            this.tblProductWiseEmployeeSummary.Body.SetCellContent(0, 6, this.textBox133);
            // Column 2 holds Total, even though its box is numbered outside the 126 to 133 run
            // used by the other body cells.
            this.tblProductWiseEmployeeSummary.Body.SetCellContent(0, 2, this.textBox110);
            // Each column group's ReportItem is the header cell drawn above the body column at the
            // same position. Groups 17 and 22 get no Name. The others use short names that the
            // other two tables use as well.
            tableGroup17.ReportItem = this.textBox134;
            tableGroup18.Name = "group3";
            tableGroup18.ReportItem = this.textBox135;
            tableGroup19.Name = "group12";
            tableGroup19.ReportItem = this.textBox111;
            tableGroup20.Name = "group2";
            tableGroup20.ReportItem = this.textBox136;
            tableGroup21.Name = "group";
            tableGroup21.ReportItem = this.textBox137;
            tableGroup22.ReportItem = this.textBox138;
            tableGroup23.Name = "group11";
            tableGroup23.ReportItem = this.textBox139;
            tableGroup24.Name = "group10";
            tableGroup24.ReportItem = this.textBox140;
            // The order of these Add calls decides header order, not the group numbers. The first
            // group added heads column 0 (Name) and the eighth heads column 7. Reordering these
            // without also reordering SetCellContent puts headers over the wrong data.
            this.tblProductWiseEmployeeSummary.ColumnGroups.Add(tableGroup17);
            this.tblProductWiseEmployeeSummary.ColumnGroups.Add(tableGroup18);
            this.tblProductWiseEmployeeSummary.ColumnGroups.Add(tableGroup19);
            this.tblProductWiseEmployeeSummary.ColumnGroups.Add(tableGroup20);
            this.tblProductWiseEmployeeSummary.ColumnGroups.Add(tableGroup21);
            this.tblProductWiseEmployeeSummary.ColumnGroups.Add(tableGroup22);
            this.tblProductWiseEmployeeSummary.ColumnGroups.Add(tableGroup23);
            this.tblProductWiseEmployeeSummary.ColumnGroups.Add(tableGroup24);
            // When the table runs past a page break, the header row from the column groups is
            // drawn again at the top of each following page.
            this.tblProductWiseEmployeeSummary.ColumnHeadersPrintOnEveryPage = true;
            // No data is bound in the layout. Until a data source is assigned, the detail group
            // has no records and the table shows its no-data area instead of rows.
            this.tblProductWiseEmployeeSummary.DataSource = null;
            // The table must own every box it lays out: eight body cells and eight header cells,
            // sixteen in all, one for each cell of its two rows.
            this.tblProductWiseEmployeeSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox126,
            this.textBox127,
            this.textBox128,
            this.textBox129,
            this.textBox130,
            this.textBox132,
            this.textBox133,
            this.textBox110,
            this.textBox134,
            this.textBox135,
            this.textBox111,
            this.textBox136,
            this.textBox137,
            this.textBox138,
            this.textBox139,
            this.textBox140});
            // Lets the table split across pages instead of being pushed whole onto the next page
            // when it doesn't fit.
            this.tblProductWiseEmployeeSummary.KeepTogether = false;
            // Placed 6.1119 cm from the top, just below the description box, which runs from 5.08
            // cm to 6.096 cm, leaving a gap of about 0.016 cm.
            this.tblProductWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2538999319076538D), Telerik.Reporting.Drawing.Unit.Cm(6.1118750572204590D));
            this.tblProductWiseEmployeeSummary.Name = "tblProductWiseEmployeeSummary";
            // The message is empty, so the no-data style set below has no text to format. It only
            // affects what is drawn if a message is given.
            this.tblProductWiseEmployeeSummary.NoDataMessage = "";
            this.tblProductWiseEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblProductWiseEmployeeSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblProductWiseEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblProductWiseEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblProductWiseEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblProductWiseEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // The outer Detail group holds a Grouping with a null expression, which makes it a
            // detail group with one instance per data record. Its child group1 is the leaf that
            // the single body row belongs to.
            tableGroup29.Name = "group1";
            tableGroup28.ChildGroups.Add(tableGroup29);
            tableGroup28.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup28.Name = "Detail";
            this.tblProductWiseEmployeeSummary.RowGroups.Add(tableGroup28);
            // The width of 19.3752 cm is the sum of the eight body cell widths: 2.6514 + 4.4483 +
            // 1.7090 + 2.2752 + 2.1271 + 1.7411 + 2.0914 + 2.3319. The height of 1.4446 cm is the
            // 0.6826 cm body row plus 0.762 cm for the header row.
            this.tblProductWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.375240325927734D), Telerik.Reporting.Drawing.Unit.Cm(1.4446264505386353D));
            // The default borders are dotted but transparent, so only the solid light-gray bottom
            // edge shows. Every body cell repeats this pattern, so each record ends with a thin
            // rule.
            this.tblProductWiseEmployeeSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblProductWiseEmployeeSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblProductWiseEmployeeSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblProductWiseEmployeeSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblProductWiseEmployeeSummary.Style.Font.Name = "Century Gothic";
            // The local Style values set above take precedence over what the named style
            // "Normal.TableNormal" supplies.
            this.tblProductWiseEmployeeSummary.StyleName = "Normal.TableNormal";
            // 
            // textBox126
            // 
            this.textBox126.Name = "textBox126";
            // Every body cell in all three tables is 0.6826 cm high, the body row height. 2.6514
            // cm is the width of column 0.
            this.textBox126.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.6513967514038086D), Telerik.Reporting.Drawing.Unit.Cm(0.68262583017349243D));
            this.textBox126.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox126.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox126.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox126.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox126.Style.Font.Name = "Century Gothic";
            // A left padding of 0.1 inch keeps left-aligned text off the cell border. In this
            // table it is given to the Name, TopicName and Total cells.
            this.textBox126.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox126.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox126.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox126.StyleName = "Normal.TableBody";
            // A Value that starts with "=" is an expression evaluated for each record. Fields.Name
            // reads the Name member of the current data item.
            this.textBox126.Value = "= Fields.Name";
            // 
            // textBox127
            // 
            this.textBox127.Name = "textBox127";
            // Column 5, CallbackNote, is 1.7411 cm wide and centred like the other count-style
            // columns.
            this.textBox127.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.7410558462142944D), Telerik.Reporting.Drawing.Unit.Cm(0.68262583017349243D));
            this.textBox127.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox127.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox127.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox127.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox127.Style.Font.Name = "Century Gothic";
            this.textBox127.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox127.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox127.StyleName = "Normal.TableBody";
            this.textBox127.Value = "= Fields.CallbackNote";
            // 
            // textBox128
            // 
            this.textBox128.Name = "textBox128";
            this.textBox128.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1270930767059326D), Telerik.Reporting.Drawing.Unit.Cm(0.68262583017349243D));
            this.textBox128.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox128.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox128.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox128.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox128.Style.Font.Name = "Century Gothic";
            this.textBox128.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox128.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox128.StyleName = "Normal.TableBody";
            // The Transfer, DirectHandling and CallbackNote values have no Format, so they show as
            // the bound value converts to text. Only the percentage column is formatted.
            this.textBox128.Value = "= Fields.Transfer";
            // 
            // textBox129
            // 
            this.textBox129.Name = "textBox129";
            this.textBox129.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.2752268314361572D), Telerik.Reporting.Drawing.Unit.Cm(0.68262583017349243D));
            this.textBox129.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox129.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox129.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox129.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox129.Style.Font.Name = "Century Gothic";
            this.textBox129.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox129.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox129.StyleName = "Normal.TableBody";
            this.textBox129.Value = "= Fields.DirectHandling";
            // 
            // textBox130
            // 
            this.textBox130.Name = "textBox130";
            // Column 1 is the widest in this table at 4.4483 cm. It holds TopicName, left-aligned
            // with the same 0.1 inch padding as Name.
            this.textBox130.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.448294639587402D), Telerik.Reporting.Drawing.Unit.Cm(0.68262583017349243D));
            this.textBox130.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox130.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox130.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox130.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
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
            this.textBox132.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.3318593502044678D), Telerik.Reporting.Drawing.Unit.Cm(0.68262583017349243D));
            this.textBox132.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox132.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox132.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox132.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox132.Style.Font.Name = "Century Gothic";
            this.textBox132.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox132.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox132.StyleName = "Normal.TableBody";
            // AverageCallDuration has no Format, so whatever text the bound value produces is
            // shown as it is.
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
            this.textBox133.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox133.Style.Font.Name = "Century Gothic";
            this.textBox133.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox133.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox133.StyleName = "Normal.TableBody";
            // Column 6. The format above applies to this field only, not to the DirectHandling
            // count it sits next to.
            this.textBox133.Value = "= Fields.PercentageDirectHandling";
            // 
            // textBox110
            // 
            this.textBox110.Name = "textBox110";
            // Column 2, Total, is centred but still has the 0.1 inch left padding, so its text
            // centres within a slightly narrower area. Its default border style is not set here;
            // only the solid bottom edge is given.
            this.textBox110.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.7089579105377197D), Telerik.Reporting.Drawing.Unit.Cm(0.68262583017349243D));
            this.textBox110.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox110.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox110.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox110.Style.Font.Name = "Century Gothic";
            this.textBox110.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox110.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox110.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox110.StyleName = "Normal.TableBody";
            // Total is shown raw, with no Format, like the other count columns.
            this.textBox110.Value = "= Fields.Total";
            // 
            // txtProductWiseEmployeeSummaryDescription
            // 
            this.txtProductWiseEmployeeSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.29449117183685303D), Telerik.Reporting.Drawing.Unit.Cm(5.0799999237060547D));
            this.txtProductWiseEmployeeSummaryDescription.Name = "txtProductWiseEmployeeSummaryDescription";
            this.txtProductWiseEmployeeSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtProductWiseEmployeeSummaryDescription.Style.Font.Name = "Century Gothic";
            this.txtProductWiseEmployeeSummaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // Fixed text rather than an expression, because it doesn't start with "=".
            this.txtProductWiseEmployeeSummaryDescription.Value = "Product wise&nbsp;employee\'s summary description";
            // 
            // shape18
            // 
            this.shape18.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.056366167962551117D), Telerik.Reporting.Drawing.Unit.Cm(4.8259973526000977D));
            this.shape18.Name = "shape18";
            // LineDirection.EW draws a horizontal line across the shape's width. At 19.558 cm the
            // line is slightly wider than the 19.375 cm table below it.
            this.shape18.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape18.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.072004638612270355D));
            this.shape18.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            // The line uses the same RGB triple as the three section titles, so rules and titles
            // match. A colour change has to be made in all six places.
            this.shape18.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // txtProductWiseEmployeeSummaryTitle
            // 
            this.txtProductWiseEmployeeSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.10552474111318588D), Telerik.Reporting.Drawing.Unit.Inch(1.6999969482421875D));
            this.txtProductWiseEmployeeSummaryTitle.Name = "txtProductWiseEmployeeSummaryTitle";
            this.txtProductWiseEmployeeSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4750390052795410D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtProductWiseEmployeeSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtProductWiseEmployeeSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtProductWiseEmployeeSummaryTitle.Style.Font.Strikeout = false;
            this.txtProductWiseEmployeeSummaryTitle.Style.Font.Underline = false;
            // Bottom alignment sets the title text down against the rule directly beneath it.
            this.txtProductWiseEmployeeSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtProductWiseEmployeeSummaryTitle.Value = "Product wise employee\'s summary";
            // 
            // txtThemepageWiseEmployeeSummaryTitle
            // 
            this.txtThemepageWiseEmployeeSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.12908811867237091D), Telerik.Reporting.Drawing.Unit.Inch(4.8978271484375D));
            this.txtThemepageWiseEmployeeSummaryTitle.Name = "txtThemepageWiseEmployeeSummaryTitle";
            this.txtThemepageWiseEmployeeSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4750390052795410D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtThemepageWiseEmployeeSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtThemepageWiseEmployeeSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtThemepageWiseEmployeeSummaryTitle.Style.Font.Strikeout = false;
            this.txtThemepageWiseEmployeeSummaryTitle.Style.Font.Underline = false;
            this.txtThemepageWiseEmployeeSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtThemepageWiseEmployeeSummaryTitle.Value = "Themepage wise employee\'s summary";
            // 
            // shape20
            // 
            this.shape20.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.14267539978027344D), Telerik.Reporting.Drawing.Unit.Cm(12.948692321777344D));
            this.shape20.Name = "shape20";
            this.shape20.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape20.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.072004638612270355D));
            this.shape20.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape20.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // txtThemepageWiseEmployeeSummaryDescription
            // 
            this.txtThemepageWiseEmployeeSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.38080048561096191D), Telerik.Reporting.Drawing.Unit.Cm(13.213275909423828D));
            this.txtThemepageWiseEmployeeSummaryDescription.Name = "txtThemepageWiseEmployeeSummaryDescription";
            this.txtThemepageWiseEmployeeSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtThemepageWiseEmployeeSummaryDescription.Style.Font.Name = "Century Gothic";
            this.txtThemepageWiseEmployeeSummaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtThemepageWiseEmployeeSummaryDescription.Value = "Themepage wise&nbsp;employee\'s summary description";
            // 
            // tblThemepageWiseEmployeeSummary
            // 
            this.tblThemepageWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.6513986587524414D)));
            this.tblThemepageWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.448294639587402D)));
            this.tblThemepageWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.7089579105377197D)));
            this.tblThemepageWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.2752270698547363D)));
            this.tblThemepageWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.1270933151245117D)));
            this.tblThemepageWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.7410556077957153D)));
            this.tblThemepageWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.09135365486145D)));
            this.tblThemepageWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.3318593502044678D)));
            // One 0.6826 cm body row, which the detail group repeats for each record.
            this.tblThemepageWiseEmployeeSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.68262583017349243D)));
            // Same cell mapping as the product table. textBox114 to textBox121 are bound to the
            // same field names, so both tables expect data items with the same members.
            this.tblThemepageWiseEmployeeSummary.Body.SetCellContent(0, 0, this.textBox114);
            this.tblThemepageWiseEmployeeSummary.Body.SetCellContent(0, 5, this.textBox115);
            this.tblThemepageWiseEmployeeSummary.Body.SetCellContent(0, 4, this.textBox116);
            this.tblThemepageWiseEmployeeSummary.Body.SetCellContent(0, 3, this.textBox117);
            this.tblThemepageWiseEmployeeSummary.Body.SetCellContent(0, 1, this.textBox118);
            this.tblThemepageWiseEmployeeSummary.Body.SetCellContent(0, 7, this.textBox119);
            this.tblThemepageWiseEmployeeSummary.Body.SetCellContent(0, 6, this.textBox120);
            this.tblThemepageWiseEmployeeSummary.Body.SetCellContent(0, 2, this.textBox121);
            // Header cells for the eight columns. The group names repeat the product table's, and
            // groups 30 and 35 stay unnamed.
            tableGroup30.ReportItem = this.textBox122;
            tableGroup31.Name = "group3";
            tableGroup31.ReportItem = this.textBox123;
            tableGroup32.Name = "group12";
            tableGroup32.ReportItem = this.textBox124;
            tableGroup33.Name = "group2";
            tableGroup33.ReportItem = this.textBox125;
            tableGroup34.Name = "group";
            tableGroup34.ReportItem = this.textBox131;
            tableGroup35.ReportItem = this.textBox155;
            tableGroup36.Name = "group11";
            tableGroup36.ReportItem = this.textBox156;
            tableGroup37.Name = "group10";
            tableGroup37.ReportItem = this.textBox157;
            // Added in column order 0 to 7, matching the body columns declared above. Changing
            // this order misplaces the headers.
            this.tblThemepageWiseEmployeeSummary.ColumnGroups.Add(tableGroup30);
            this.tblThemepageWiseEmployeeSummary.ColumnGroups.Add(tableGroup31);
            this.tblThemepageWiseEmployeeSummary.ColumnGroups.Add(tableGroup32);
            this.tblThemepageWiseEmployeeSummary.ColumnGroups.Add(tableGroup33);
            this.tblThemepageWiseEmployeeSummary.ColumnGroups.Add(tableGroup34);
            this.tblThemepageWiseEmployeeSummary.ColumnGroups.Add(tableGroup35);
            this.tblThemepageWiseEmployeeSummary.ColumnGroups.Add(tableGroup36);
            this.tblThemepageWiseEmployeeSummary.ColumnGroups.Add(tableGroup37);
            this.tblThemepageWiseEmployeeSummary.ColumnHeadersPrintOnEveryPage = true;
            // As with the product table, rows appear only once a data source is assigned.
            this.tblThemepageWiseEmployeeSummary.DataSource = null;
            // Sixteen owned items: eight body cells and eight header cells.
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
            // Placed at 14.2452 cm under its description. In the layout, the product table above
            // ends at 6.1119 + 1.4446 = 7.5565 cm.
            this.tblThemepageWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.32788372039794922D), Telerik.Reporting.Drawing.Unit.Cm(14.245150566101074D));
            this.tblThemepageWiseEmployeeSummary.Name = "tblThemepageWiseEmployeeSummary";
            this.tblThemepageWiseEmployeeSummary.NoDataMessage = "";
            this.tblThemepageWiseEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblThemepageWiseEmployeeSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblThemepageWiseEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblThemepageWiseEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblThemepageWiseEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblThemepageWiseEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // Same detail structure as the product table: a null grouping gives one body row per
            // record, with group1 as its leaf.
            tableGroup42.Name = "group1";
            tableGroup41.ChildGroups.Add(tableGroup42);
            tableGroup41.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup41.Name = "Detail";
            this.tblThemepageWiseEmployeeSummary.RowGroups.Add(tableGroup41);
            // Same 19.3752 cm width as the product table, equal to the sum of the eight column
            // widths added above.
            this.tblThemepageWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.375240325927734D), Telerik.Reporting.Drawing.Unit.Cm(1.4446264505386353D));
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
            // These body cells mirror textBox126 to textBox110 one for one in size, border,
            // padding and alignment. A style change in one table needs the same change in the
            // other to keep the sections matching.
            this.textBox114.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.6513967514038086D), Telerik.Reporting.Drawing.Unit.Cm(0.68262583017349243D));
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
            this.textBox115.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.7410558462142944D), Telerik.Reporting.Drawing.Unit.Cm(0.68262583017349243D));
            this.textBox115.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox115.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox115.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox115.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox115.Style.Font.Name = "Century Gothic";
            this.textBox115.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox115.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox115.StyleName = "Normal.TableBody";
            // CallbackNote again sits in column 5, matching the product table.
            this.textBox115.Value = "= Fields.CallbackNote";
            // 
            // textBox116
            // 
            this.textBox116.Name = "textBox116";
            this.textBox116.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1270930767059326D), Telerik.Reporting.Drawing.Unit.Cm(0.68262583017349243D));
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
            this.textBox117.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.2752268314361572D), Telerik.Reporting.Drawing.Unit.Cm(0.68262583017349243D));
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
            this.textBox118.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.448294639587402D), Telerik.Reporting.Drawing.Unit.Cm(0.68262583017349243D));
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
            this.textBox119.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.3318593502044678D), Telerik.Reporting.Drawing.Unit.Cm(0.68262583017349243D));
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
            this.textBox120.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.0913541316986084D), Telerik.Reporting.Drawing.Unit.Cm(0.68262583017349243D));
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
            // Column 2, Total. As in the product table, it is centred with left padding and its
            // default border style is not set.
            this.textBox121.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.7089579105377197D), Telerik.Reporting.Drawing.Unit.Cm(0.68262583017349243D));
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
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.11594140529632568D), Telerik.Reporting.Drawing.Unit.Inch(6.497833251953125D));
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Name = "txtQuestionAnswerWiseEmployeeSummaryTitle";
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4750390052795410D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Style.Font.Strikeout = false;
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Style.Font.Underline = false;
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Value = "Question/Answer wise employee\'s summary";
            // 
            // txtQuestionAnswerWiseEmployeeSummaryDescription
            // 
            this.txtQuestionAnswerWiseEmployeeSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.26803281903266907D), Telerik.Reporting.Drawing.Unit.Cm(17.27729034423828D));
            this.txtQuestionAnswerWiseEmployeeSummaryDescription.Name = "txtQuestionAnswerWiseEmployeeSummaryDescription";
            this.txtQuestionAnswerWiseEmployeeSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtQuestionAnswerWiseEmployeeSummaryDescription.Style.Font.Name = "Century Gothic";
            this.txtQuestionAnswerWiseEmployeeSummaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtQuestionAnswerWiseEmployeeSummaryDescription.Value = "Question&nbsp;wise&nbsp;employee\'s summary description";
            // 
            // shape23
            // 
            this.shape23.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.26803281903266907D), Telerik.Reporting.Drawing.Unit.Cm(17.01270866394043D));
            this.shape23.Name = "shape23";
            this.shape23.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape23.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.072004638612270355D));
            this.shape23.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape23.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // tblQuestionAnswerWiseEmployeeSummary
            // 
            this.tblQuestionAnswerWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.6513993740081787D)));
            this.tblQuestionAnswerWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(10.322042465209961D)));
            this.tblQuestionAnswerWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.7089582681655884D)));
            this.tblQuestionAnswerWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.091352939605713D)));
            this.tblQuestionAnswerWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.622901201248169D)));
            // One 0.6826 cm body row, the same height as in the other two tables.
            this.tblQuestionAnswerWiseEmployeeSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.68262583017349243D)));
            // Column 0 is EmployeeName and column 1 is the conditionally formatted textBox161.
            // Then textBox164 goes in column 2, textBox163 in column 3 and textBox162 in column 4.
            this.tblQuestionAnswerWiseEmployeeSummary.Body.SetCellContent(0, 0, this.textBox109);
            this.tblQuestionAnswerWiseEmployeeSummary.Body.SetCellContent(0, 1, this.textBox161);
            this.tblQuestionAnswerWiseEmployeeSummary.Body.SetCellContent(0, 4, this.textBox162);
            this.tblQuestionAnswerWiseEmployeeSummary.Body.SetCellContent(0, 3, this.textBox163);
            this.tblQuestionAnswerWiseEmployeeSummary.Body.SetCellContent(0, 2, this.textBox164);
            // Five header cells, one per column. Four of the names repeat ones used in the other
            // tables, and tableGroup43 is unnamed.
            tableGroup43.ReportItem = this.textBox168;
            tableGroup44.Name = "group3";
            tableGroup44.ReportItem = this.textBox169;
            tableGroup45.Name = "group12";
            tableGroup45.ReportItem = this.textBox170;
            tableGroup46.Name = "group11";
            tableGroup46.ReportItem = this.textBox175;
            tableGroup47.Name = "group10";
            tableGroup47.ReportItem = this.textBox177;
            // Added in column order 0 to 4, matching the five body columns above.
            this.tblQuestionAnswerWiseEmployeeSummary.ColumnGroups.Add(tableGroup43);
            this.tblQuestionAnswerWiseEmployeeSummary.ColumnGroups.Add(tableGroup44);
            this.tblQuestionAnswerWiseEmployeeSummary.ColumnGroups.Add(tableGroup45);
            this.tblQuestionAnswerWiseEmployeeSummary.ColumnGroups.Add(tableGroup46);
            this.tblQuestionAnswerWiseEmployeeSummary.ColumnGroups.Add(tableGroup47);
            this.tblQuestionAnswerWiseEmployeeSummary.ColumnHeadersPrintOnEveryPage = true;
            this.tblQuestionAnswerWiseEmployeeSummary.DataSource = null;
            // Ten owned items: five body cells and five header cells.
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
            // Placed at 18.2935 cm, directly beneath the question description.
            this.tblQuestionAnswerWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.29104176163673401D), Telerik.Reporting.Drawing.Unit.Cm(18.293508529663086D));
            this.tblQuestionAnswerWiseEmployeeSummary.Name = "tblQuestionAnswerWiseEmployeeSummary";
            this.tblQuestionAnswerWiseEmployeeSummary.NoDataMessage = "";
            this.tblQuestionAnswerWiseEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblQuestionAnswerWiseEmployeeSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblQuestionAnswerWiseEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblQuestionAnswerWiseEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblQuestionAnswerWiseEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblQuestionAnswerWiseEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // Same detail structure as the other two tables: one body row per data record.
            tableGroup49.Name = "group1";
            tableGroup48.ChildGroups.Add(tableGroup49);
            tableGroup48.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup48.Name = "Detail";
            this.tblQuestionAnswerWiseEmployeeSummary.RowGroups.Add(tableGroup48);
            // 19.3967 = 2.6514 + 10.3220 + 1.7090 + 2.0914 + 2.6229. The height is again the body
            // row plus the 0.762 cm header row.
            this.tblQuestionAnswerWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.39665412902832D), Telerik.Reporting.Drawing.Unit.Cm(1.4446264505386353D));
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
            // Styled like the Name cell in the other tables, but bound to EmployeeName instead of
            // Name.
            this.textBox109.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.6513967514038086D), Telerik.Reporting.Drawing.Unit.Cm(0.68262583017349243D));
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
            // Records whose IsQuestion equals False get 0.5 inch of left padding, which indents
            // them relative to the bold question lines. A record that matches neither filter keeps
            // the base style.
            formattingRule2.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsQuestion", Telerik.Reporting.FilterOperator.Equal, "False"));
            formattingRule2.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.5D);
            // Both rules are checked for each record. A value cannot equal both True and False, so
            // at most one rule applies to any row.
            this.textBox161.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule1,
            formattingRule2});
            this.textBox161.Name = "textBox161";
            // 10.322 cm matches column 1, the widest column in any of the three tables, which
            // leaves room for long question and answer text.
            this.textBox161.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(10.322044372558594D), Telerik.Reporting.Drawing.Unit.Cm(0.68262583017349243D));
            // Same border pattern as the other body cells: only the light-gray bottom edge is
            // visible.
            this.textBox161.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox161.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox161.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
        }
    }
}
