/*
 * Builds the layout of three employee summary tables in the quarterly report. The first is a
 * channel-wise table; the email-wise and phone-wise tables each sit under a stacked title,
 * horizontal rule line and description text box. The method does not create the text boxes, tables
 * and shapes it configures; they are held in fields of the report class and must already be
 * instantiated when it runs. For each table it creates local TableGroup objects for the column
 * headers and a detail row group, places text boxes into body cells by (row, column) index, and
 * adds the header groups in column order. Body cells show fields of each data row, and formatting
 * rules make a row bold when its IsTotal field equals "True". The email and phone tables take
 * their rows from the EmployeeEmailWiseSummary and EmployeePhoneWiseSummary fields through
 * DataSource bindings.
 */
using System.Drawing;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;

namespace Dorneno.Kcs.Reports.Native
{
    public partial class GeneralQuarterlyReport :Telerik.Reporting.Report
    {
        /// <summary>
        /// Lays out the channel table, then the email title block and table, then the phone title
        /// block and table. Every step appends to the tables' collections with Add and AddRange, so
        /// running this a second time on the same instances would add a second set of columns,
        /// groups, items and formatting rules rather than replacing the first.
        /// </summary>
        private void InitializeChannelEmailAndPhoneSummaries()
        {
			// Groups 1 to 10 become the ten column headers of the channel table, and groups 11 and
			// 12 form its row hierarchy. None of them is kept in a field, so afterwards they can
			// be reached only through the table's ColumnGroups and RowGroups collections.
			Telerik.Reporting.TableGroup tableGroup1 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.TableGroup tableGroup2 = new Telerik.Reporting.TableGroup();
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
			// Both rules carry the same IsTotal filter. Rule 1 is shared by nine channel cells and
			// rule 2 is attached only to the Productivity cell, so together they bold all ten body
			// cells of a total row.
			Telerik.Reporting.Drawing.FormattingRule formattingRule1 = new Telerik.Reporting.Drawing.FormattingRule();
			Telerik.Reporting.Drawing.FormattingRule formattingRule2 = new Telerik.Reporting.Drawing.FormattingRule();
			// Groups 13 to 18 are the six column headers of the email table, and groups 19 and 20
			// form its row hierarchy, mirroring the structure used for the channel table.
			Telerik.Reporting.TableGroup tableGroup13 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.TableGroup tableGroup14 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.TableGroup tableGroup15 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.TableGroup tableGroup16 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.TableGroup tableGroup17 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.TableGroup tableGroup18 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.TableGroup tableGroup19 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.TableGroup tableGroup20 = new Telerik.Reporting.TableGroup();
			// A third rule with the same IsTotal filter serves all six body cells of the email
			// table.
			Telerik.Reporting.Drawing.FormattingRule formattingRule3 = new Telerik.Reporting.Drawing.FormattingRule();
			// Groups 21 to 26 head the six phone table columns, and groups 27 and 28 form its
			// detail row hierarchy.
			Telerik.Reporting.TableGroup tableGroup21 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.TableGroup tableGroup22 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.TableGroup tableGroup23 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.TableGroup tableGroup24 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.TableGroup tableGroup25 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.TableGroup tableGroup26 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.TableGroup tableGroup27 = new Telerik.Reporting.TableGroup();
			Telerik.Reporting.TableGroup tableGroup28 = new Telerik.Reporting.TableGroup();
			// Body columns are indexed in the order they are added to Body.Columns, and the
			// SetCellContent calls below address cells by that index.
			this.tblChannelWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.697119951248169D)));
			// The single body row of 0.683 cm is a template. Through the detail group set up below
			// it is repeated once per data row, so the rendered table grows with the row count
			// while its design height stays fixed.
			this.tblChannelWiseEmployeeSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826255917549133D)));
			// SetCellContent takes (row, column), and the column index decides placement, not the
			// order of these calls. Traced by index, the columns read: EmployeeName 0, LoginTime
			// 1, WorkedTime 2, IdleTime 3, Productivity 4, then Column1 to Column5 at indices 5 to
			// 9.
			this.tblChannelWiseEmployeeSummary.Body.SetCellContent(0, 0, this.textBox252);
			this.tblChannelWiseEmployeeSummary.Body.SetCellContent(0, 2, this.textBox253);
			this.tblChannelWiseEmployeeSummary.Body.SetCellContent(0, 1, this.textBox254);
			this.tblChannelWiseEmployeeSummary.Body.SetCellContent(0, 6, this.textBox256);
			this.tblChannelWiseEmployeeSummary.Body.SetCellContent(0, 5, this.textBox259);
			this.tblChannelWiseEmployeeSummary.Body.SetCellContent(0, 3, this.textBox265);
			this.tblChannelWiseEmployeeSummary.Body.SetCellContent(0, 7, this.textBox268);
			this.tblChannelWiseEmployeeSummary.Body.SetCellContent(0, 8, this.textBox269);
			this.tblChannelWiseEmployeeSummary.Body.SetCellContent(0, 9, this.textBox275);
			this.tblChannelWiseEmployeeSummary.Body.SetCellContent(0, 4, this.textBox276);
			// Each column group's ReportItem is the header cell drawn above the body column at the
			// same position. For example, textBox277 heads column 0 (EmployeeName) and textBox286
			// heads column 9 (Column5).
			tableGroup1.ReportItem = this.textBox277;
			tableGroup2.Name = "group3";
			tableGroup2.ReportItem = this.textBox278;
			tableGroup3.ReportItem = this.textBox279;
			tableGroup4.Name = "group11";
			tableGroup4.ReportItem = this.textBox280;
			tableGroup5.Name = "group22";
			tableGroup5.ReportItem = this.textBox281;
			tableGroup6.Name = "group10";
			tableGroup6.ReportItem = this.textBox282;
			tableGroup7.Name = "group9";
			tableGroup7.ReportItem = this.textBox283;
			tableGroup8.Name = "group19";
			tableGroup8.ReportItem = this.textBox284;
			tableGroup9.Name = "group21";
			tableGroup9.ReportItem = this.textBox285;
			tableGroup10.Name = "group20";
			tableGroup10.ReportItem = this.textBox286;
			// Column groups map to body columns by insertion order, so this Add sequence must stay
			// aligned with the SetCellContent column indices above. Swapping two Add calls would
			// put a header over the wrong data column.
			this.tblChannelWiseEmployeeSummary.ColumnGroups.Add(tableGroup1);
			this.tblChannelWiseEmployeeSummary.ColumnGroups.Add(tableGroup2);
			this.tblChannelWiseEmployeeSummary.ColumnGroups.Add(tableGroup3);
			this.tblChannelWiseEmployeeSummary.ColumnGroups.Add(tableGroup4);
			this.tblChannelWiseEmployeeSummary.ColumnGroups.Add(tableGroup5);
			this.tblChannelWiseEmployeeSummary.ColumnGroups.Add(tableGroup6);
			this.tblChannelWiseEmployeeSummary.ColumnGroups.Add(tableGroup7);
			this.tblChannelWiseEmployeeSummary.ColumnGroups.Add(tableGroup8);
			this.tblChannelWiseEmployeeSummary.ColumnGroups.Add(tableGroup9);
			this.tblChannelWiseEmployeeSummary.ColumnGroups.Add(tableGroup10);
			// Repeats the header row at the top of each page when the table runs over several
			// pages, which can happen because KeepTogether is false below.
			this.tblChannelWiseEmployeeSummary.ColumnHeadersPrintOnEveryPage = true;
			this.tblChannelWiseEmployeeSummary.DataSource = null;
			// Registers all ten body cells and all ten header text boxes (textBox277 to
			// textBox286) as child items of the table, in addition to placing them in cells and
			// header groups.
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
			// Allows the table to split across pages rather than being kept whole on one page.
			this.tblChannelWiseEmployeeSummary.KeepTogether = false;
			// Places the table 7.053 cm from the top. Its design bottom edge is at 7.053 + 1.445 =
			// 8.498 cm, above the email title placed at 9.8 cm.
			this.tblChannelWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.047821853309869766D), Telerik.Reporting.Drawing.Unit.Cm(7.053150653839111D));
			this.tblChannelWiseEmployeeSummary.Name = "tblChannelWiseEmployeeSummary";
			this.tblChannelWiseEmployeeSummary.NoDataMessage = "";
			this.tblChannelWiseEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
			this.tblChannelWiseEmployeeSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
			this.tblChannelWiseEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
			this.tblChannelWiseEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
			this.tblChannelWiseEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.tblChannelWiseEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			// The leaf group1 corresponds to the single body row, and its parent group named
			// Detail carries the grouping that repeats that row.
			tableGroup12.Name = "group1";
			tableGroup11.ChildGroups.Add(tableGroup12);
			// A Grouping with a null expression makes Detail a detail group: no rows are merged,
			// so one body row is produced per data item. Because no sorting is added, rows keep
			// the order of the data source.
			tableGroup11.Groupings.Add(new Telerik.Reporting.Grouping(null));
			tableGroup11.Name = "Detail";
			this.tblChannelWiseEmployeeSummary.RowGroups.Add(tableGroup11);
			// The width is the sum of the ten cell widths in column index order: 3.205 + 2.133 +
			// 2.170 + 2.122 + 2.000 + 1.610 + 1.599 + 1.677 + 1.636 + 1.697 = 19.850 cm. The
			// height is one 0.683 cm body row plus the remaining 0.762 cm (0.3 inch) for the
			// header row.
			this.tblChannelWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.850282669067383D), Telerik.Reporting.Drawing.Unit.Cm(1.444625735282898D));
			// Only the bottom edge draws a visible light gray dotted line. The default border is
			// solid but transparent, so the other three edges show nothing.
			this.tblChannelWiseEmployeeSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.tblChannelWiseEmployeeSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.tblChannelWiseEmployeeSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
			this.tblChannelWiseEmployeeSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.tblChannelWiseEmployeeSummary.Style.Font.Name = "Century Gothic";
			this.tblChannelWiseEmployeeSummary.StyleName = "Normal.TableNormal";
            // The filter compares the row's IsTotal field with the value True. Rows that match
            // render in bold; all other rows keep the normal font weight.
            formattingRule1.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsTotal", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule1.Style.Font.Bold = true;
			// The same rule instance is attached to nine cells, so changing its filter or style
			// changes all nine at once.
			this.textBox252.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule1});
			this.textBox252.Name = "textBox252";
			// Each cell's width matches its column. This one is 3.205 cm for column 0, the widest
			// of the ten.
			this.textBox252.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.2051689624786377D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
			this.textBox252.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox252.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox252.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
			this.textBox252.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox252.Style.Font.Name = "Century Gothic";
			// 0.1 inch, about 0.254 cm, of left padding keeps the left-aligned text off the cell
			// edge. The same padding is repeated on every body cell of the channel and email
			// tables.
			this.textBox252.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
			this.textBox252.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
			// Middle alignment centers the text vertically within the 0.683 cm body row.
			this.textBox252.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			this.textBox252.StyleName = "Normal.TableBody";
			// A value beginning with = is an expression evaluated against the current data row, so
			// each repeated row shows its own employee's EmployeeName.
			this.textBox252.Value = "= Fields.EmployeeName";
			this.textBox253.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule1});
			this.textBox253.Name = "textBox253";
			// textBox253 is placed at column index 2, so its 2.170 cm width is the third column
			// even though it is configured second.
			this.textBox253.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1699483394622803D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
			this.textBox253.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox253.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox253.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
			this.textBox253.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox253.Style.Font.Name = "Century Gothic";
			this.textBox253.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
			this.textBox253.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
			this.textBox253.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			this.textBox253.StyleName = "Normal.TableBody";
			// Shows WorkedTime in the third column, between LoginTime and IdleTime.
			this.textBox253.Value = "= Fields.WorkedTime";
			this.textBox254.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule1});
			this.textBox254.Name = "textBox254";
			// textBox254 is column 1, 2.133 cm wide.
			this.textBox254.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.133273124694824D), Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979D));
			this.textBox254.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox254.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox254.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
			this.textBox254.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox254.Style.Font.Name = "Century Gothic";
			this.textBox254.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
			this.textBox254.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
			this.textBox254.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			this.textBox254.StyleName = "Normal.TableBody";
			// Shows LoginTime directly after the employee name.
			this.textBox254.Value = "= Fields.LoginTime";
			this.textBox256.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule1});
			this.textBox256.Name = "textBox256";
			// textBox256 is column 6, 1.599 cm wide.
			this.textBox256.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.5993138551712036D), Telerik.Reporting.Drawing.Unit.Cm(0.6826255321502686D));
			this.textBox256.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox256.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox256.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
			this.textBox256.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox256.Style.Font.Name = "Century Gothic";
			this.textBox256.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
			this.textBox256.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
			this.textBox256.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			this.textBox256.StyleName = "Normal.TableBody";
			// The generic fields appear in numeric order across the right side of the table:
			// Column1 at index 5, Column2 at 6, Column3 at 7, Column4 at 8 and Column5 at 9.
			this.textBox256.Value = "= Fields.Column2";
			this.textBox259.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule1});
			this.textBox259.Name = "textBox259";
			// textBox259 is column 5, 1.610 cm wide, and is the first of the five generic columns.
			this.textBox259.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.6101702451705933D), Telerik.Reporting.Drawing.Unit.Cm(0.6826255917549133D));
			this.textBox259.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox259.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox259.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
			this.textBox259.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox259.Style.Font.Name = "Century Gothic";
			this.textBox259.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
			this.textBox259.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
			this.textBox259.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			this.textBox259.StyleName = "Normal.TableBody";
			this.textBox259.Value = "= Fields.Column1";
			this.textBox265.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule1});
			this.textBox265.Name = "textBox265";
			// textBox265 is column 3, 2.122 cm wide.
			this.textBox265.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1220359802246094D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
			this.textBox265.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox265.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox265.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
			this.textBox265.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox265.Style.Font.Name = "Century Gothic";
			this.textBox265.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
			this.textBox265.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
			this.textBox265.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			this.textBox265.StyleName = "Normal.TableBody";
			// IdleTime sits between WorkedTime and Productivity.
			this.textBox265.Value = "= Fields.IdleTime";
			this.textBox268.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule1});
			this.textBox268.Name = "textBox268";
			// textBox268 is column 7, 1.677 cm wide.
			this.textBox268.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.677423119544983D), Telerik.Reporting.Drawing.Unit.Cm(0.6826255321502686D));
			this.textBox268.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox268.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox268.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
			this.textBox268.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox268.Style.Font.Name = "Century Gothic";
			this.textBox268.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
			this.textBox268.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
			this.textBox268.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			this.textBox268.StyleName = "Normal.TableBody";
			this.textBox268.Value = "= Fields.Column3";
			this.textBox269.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule1});
			this.textBox269.Name = "textBox269";
			// textBox269 is column 8, 1.636 cm wide.
			this.textBox269.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.635827898979187D), Telerik.Reporting.Drawing.Unit.Cm(0.6826255917549133D));
			this.textBox269.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox269.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox269.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
			this.textBox269.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox269.Style.Font.Name = "Century Gothic";
			this.textBox269.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
			this.textBox269.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
			this.textBox269.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			this.textBox269.StyleName = "Normal.TableBody";
			this.textBox269.Value = "= Fields.Column4";
			this.textBox275.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule1});
			this.textBox275.Name = "textBox275";
			// textBox275 is column 9, the last column, 1.697 cm wide.
			this.textBox275.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.6971205472946167D), Telerik.Reporting.Drawing.Unit.Cm(0.6826253533363342D));
			this.textBox275.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox275.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox275.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
			this.textBox275.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox275.Style.Font.Name = "Century Gothic";
			this.textBox275.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
			this.textBox275.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
			this.textBox275.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			this.textBox275.StyleName = "Normal.TableBody";
			this.textBox275.Value = "= Fields.Column5";
            // Rule 2 has the same IsTotal filter and bold style as rule 1 but is a separate
            // object, so editing rule 1 does not change the Productivity cell.
            formattingRule2.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsTotal", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule2.Style.Font.Bold = true;
			this.textBox276.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule2});
			this.textBox276.Name = "textBox276";
			// The Productivity cell at column 4 is exactly 2 cm wide.
			this.textBox276.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
			this.textBox276.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox276.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox276.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
			this.textBox276.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox276.Style.Font.Name = "Century Gothic";
			this.textBox276.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
			// Unlike the other body cells, no TextAlign is set here, so this cell's horizontal
			// alignment is not forced to Left.
			this.textBox276.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			this.textBox276.StyleName = "Normal.TableBody";
			// Shows the Productivity field of the current row.
			this.textBox276.Value = "= Fields.Productivity";
			// The title is positioned in inches: 3.858 inches is 9.8 cm from the top, and 0.112
			// inches is 0.286 cm from the left. Each Unit carries its own unit type, so inch and
			// cm values can be mixed on one page.
			this.txtEmailWiseEmployeeTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.11245930939912796D), Telerik.Reporting.Drawing.Unit.Inch(3.8582682609558105D));
			this.txtEmailWiseEmployeeTitle.Name = "txtEmailWiseEmployeeTitle";
			// The height of 0.2 inch (0.508 cm) puts the title's bottom at 10.308 cm, 0.021 cm
			// above the rule line at 10.329 cm.
			this.txtEmailWiseEmployeeTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
			// RGB 176, 21, 19 is the accent color shared with both rule lines and the phone title,
			// so all four must be changed together to stay matched.
			this.txtEmailWiseEmployeeTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
			this.txtEmailWiseEmployeeTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
			this.txtEmailWiseEmployeeTitle.Style.Font.Strikeout = false;
			this.txtEmailWiseEmployeeTitle.Style.Font.Underline = false;
			// Bottom alignment sets the text against the rule line below rather than centering it
			// in the 0.2-inch box.
			this.txtEmailWiseEmployeeTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
			// Without a leading = this value is literal text, not an expression, so it prints
			// unchanged on every rendering.
			this.txtEmailWiseEmployeeTitle.Value = "Email-wise employee\'s summary";
			// The description starts at 10.562 cm, 0.233 cm below the line, at the same 0.286 cm
			// left offset as the title. With a height of 1.016 cm it ends at 11.578 cm, leaving
			// 0.275 cm before the email table.
			this.txtEmailWiseEmployeeDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2856466472148895D), Telerik.Reporting.Drawing.Unit.Cm(10.56200122833252D));
			this.txtEmailWiseEmployeeDescription.Name = "txtEmailWiseEmployeeDescription";
			this.txtEmailWiseEmployeeDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
			this.txtEmailWiseEmployeeDescription.Style.Font.Name = "Century Gothic";
			this.txtEmailWiseEmployeeDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
			// Literal text, shown as written.
			this.txtEmailWiseEmployeeDescription.Value = "Email-wise employee\'s summary description";
			// Places the rule line between the email title and its description.
			this.shape31.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.05281331390142441D), Telerik.Reporting.Drawing.Unit.Cm(10.329167366027832D));
			this.shape31.Name = "shape31";
			// LineDirection.EW draws a horizontal line across the shape's 19.558 cm width; the
			// 0.072-inch height only sizes the shape's box.
			this.shape31.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
			this.shape31.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
			this.shape31.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
			this.shape31.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
			// When the report is processed, the table's DataSource is set to the value of
			// EmployeeEmailWiseSummary in the enclosing data item. Fields expressions inside the
			// table then refer to the elements of that collection rather than to the report's own
			// data item.
			this.tblEmailWiseEmployeeSummary.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.EmployeeEmailWiseSummary"));
			// The six widths add up to 3.245 + 2.793 + 3.360 + 3.610 + 3.160 + 2.938 = 19.107 cm,
			// the table width set below.
			this.tblEmailWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.244520425796509D)));
			this.tblEmailWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.793323516845703D)));
			this.tblEmailWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.360487937927246D)));
			this.tblEmailWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.6100540161132812D)));
			this.tblEmailWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.160259485244751D)));
			this.tblEmailWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.9380135536193848D)));
			// One template body row, the same 0.683 cm height as the channel table, repeated per
			// bound element.
			this.tblEmailWiseEmployeeSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826253533363342D)));
			// Traced by column index, the email columns read: EmployeeName 0, TotalSession 1,
			// AverageTotalTime 2, AverageHandlingTime 3, AverageParkedTime 4, AveragePerHour 5.
			// The text box numbers do not follow column order.
			this.tblEmailWiseEmployeeSummary.Body.SetCellContent(0, 0, this.textBox287);
			this.tblEmailWiseEmployeeSummary.Body.SetCellContent(0, 2, this.textBox288);
			this.tblEmailWiseEmployeeSummary.Body.SetCellContent(0, 1, this.textBox289);
			this.tblEmailWiseEmployeeSummary.Body.SetCellContent(0, 5, this.textBox290);
			this.tblEmailWiseEmployeeSummary.Body.SetCellContent(0, 4, this.textBox291);
			this.tblEmailWiseEmployeeSummary.Body.SetCellContent(0, 3, this.textBox292);
			// textBox293 to textBox298 head columns 0 to 5 in the order these groups are added
			// below.
			tableGroup13.ReportItem = this.textBox293;
			tableGroup14.Name = "group3";
			tableGroup14.ReportItem = this.textBox294;
			tableGroup15.ReportItem = this.textBox295;
			tableGroup16.Name = "group11";
			tableGroup16.ReportItem = this.textBox296;
			tableGroup17.Name = "group10";
			tableGroup17.ReportItem = this.textBox297;
			tableGroup18.Name = "group9";
			tableGroup18.ReportItem = this.textBox298;
			// The insertion order must match the column indices used in SetCellContent, or headers
			// and data columns drift apart.
			this.tblEmailWiseEmployeeSummary.ColumnGroups.Add(tableGroup13);
			this.tblEmailWiseEmployeeSummary.ColumnGroups.Add(tableGroup14);
			this.tblEmailWiseEmployeeSummary.ColumnGroups.Add(tableGroup15);
			this.tblEmailWiseEmployeeSummary.ColumnGroups.Add(tableGroup16);
			this.tblEmailWiseEmployeeSummary.ColumnGroups.Add(tableGroup17);
			this.tblEmailWiseEmployeeSummary.ColumnGroups.Add(tableGroup18);
			this.tblEmailWiseEmployeeSummary.ColumnHeadersPrintOnEveryPage = true;
			// The design-time null is replaced by the binding above when the report is processed;
			// this assignment does not remove the binding.
			this.tblEmailWiseEmployeeSummary.DataSource = null;
			// Registers the six body cells and the six header text boxes as the table's child
			// items.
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
			// Allows the table to split across pages, with headers repeated through
			// ColumnHeadersPrintOnEveryPage.
			this.tblEmailWiseEmployeeSummary.KeepTogether = false;
			// Places the table at 11.853 cm. Its design bottom is 11.853 + 1.445 = 13.298 cm,
			// above the phone title at 14.4 cm.
			this.tblEmailWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.05281331390142441D), Telerik.Reporting.Drawing.Unit.Cm(11.853167533874512D));
			this.tblEmailWiseEmployeeSummary.Name = "tblEmailWiseEmployeeSummary";
			this.tblEmailWiseEmployeeSummary.NoDataMessage = "";
			this.tblEmailWiseEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
			this.tblEmailWiseEmployeeSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
			this.tblEmailWiseEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
			this.tblEmailWiseEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
			this.tblEmailWiseEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.tblEmailWiseEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			// The same Detail and group1 structure as the channel table: one body row is repeated
			// per element of the bound collection.
			tableGroup20.Name = "group1";
			tableGroup19.ChildGroups.Add(tableGroup20);
			tableGroup19.Groupings.Add(new Telerik.Reporting.Grouping(null));
			tableGroup19.Name = "Detail";
			this.tblEmailWiseEmployeeSummary.RowGroups.Add(tableGroup19);
			// The 19.107 cm width equals the column sum. The 1.445 cm height is again 0.762 cm of
			// header plus 0.683 cm of body row.
			this.tblEmailWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.106658935546875D), Telerik.Reporting.Drawing.Unit.Cm(1.4446253776550293D));
			this.tblEmailWiseEmployeeSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.tblEmailWiseEmployeeSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.tblEmailWiseEmployeeSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
			this.tblEmailWiseEmployeeSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.tblEmailWiseEmployeeSummary.Style.Font.Name = "Century Gothic";
			this.tblEmailWiseEmployeeSummary.StyleName = "Normal.TableNormal";
            // Bolds every body cell of the email table for rows whose IsTotal equals True.
            formattingRule3.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsTotal", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule3.Style.Font.Bold = true;
			this.textBox287.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule3});
			this.textBox287.Name = "textBox287";
			// 3.245 cm, matching body column 0.
			this.textBox287.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.244520425796509D), Telerik.Reporting.Drawing.Unit.Cm(0.6826253533363342D));
			this.textBox287.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox287.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox287.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
			this.textBox287.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox287.Style.Font.Name = "Century Gothic";
			this.textBox287.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
			this.textBox287.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
			this.textBox287.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			this.textBox287.StyleName = "Normal.TableBody";
			this.textBox287.Value = "= Fields.EmployeeName";
			this.textBox288.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule3});
			this.textBox288.Name = "textBox288";
			// textBox288 sits at column 2, with its 3.360 cm width matching that column.
			this.textBox288.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.360488176345825D), Telerik.Reporting.Drawing.Unit.Cm(0.6826253533363342D));
			this.textBox288.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox288.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox288.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
			this.textBox288.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox288.Style.Font.Name = "Century Gothic";
			this.textBox288.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
			this.textBox288.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
			this.textBox288.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			this.textBox288.StyleName = "Normal.TableBody";
			// Shows AverageTotalTime for the current element.
			this.textBox288.Value = "= Fields.AverageTotalTime";
			this.textBox289.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule3});
			this.textBox289.Name = "textBox289";
			// textBox289 sits at column 1, 2.793 cm wide.
			this.textBox289.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.793323516845703D), Telerik.Reporting.Drawing.Unit.Cm(0.6826253533363342D));
			this.textBox289.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox289.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox289.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
			this.textBox289.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox289.Style.Font.Name = "Century Gothic";
			this.textBox289.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
			this.textBox289.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
			this.textBox289.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			this.textBox289.StyleName = "Normal.TableBody";
			// Shows TotalSession directly after the employee name.
			this.textBox289.Value = "= Fields.TotalSession";
			this.textBox290.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule3});
			this.textBox290.Name = "textBox290";
			// textBox290 is the last column, index 5, 2.938 cm wide.
			this.textBox290.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.938013792037964D), Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979D));
			this.textBox290.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox290.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox290.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
			this.textBox290.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox290.Style.Font.Name = "Century Gothic";
			this.textBox290.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
			this.textBox290.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
			this.textBox290.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			this.textBox290.StyleName = "Normal.TableBody";
			// Shows AveragePerHour in the rightmost column.
			this.textBox290.Value = "= Fields.AveragePerHour";
			this.textBox291.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule3});
			this.textBox291.Name = "textBox291";
			// textBox291 sits at column 4, 3.160 cm wide.
			this.textBox291.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.160259962081909D), Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979D));
			this.textBox291.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox291.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox291.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
			this.textBox291.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox291.Style.Font.Name = "Century Gothic";
			this.textBox291.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
			this.textBox291.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
			this.textBox291.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			this.textBox291.StyleName = "Normal.TableBody";
			// Shows AverageParkedTime in the fifth column.
			this.textBox291.Value = "= Fields.AverageParkedTime";
			this.textBox292.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule3});
			this.textBox292.Name = "textBox292";
			// textBox292 sits at column 3, the widest data column at 3.610 cm.
			this.textBox292.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.6100544929504395D), Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979D));
			this.textBox292.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox292.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox292.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
			this.textBox292.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox292.Style.Font.Name = "Century Gothic";
			this.textBox292.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
			this.textBox292.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
			this.textBox292.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			this.textBox292.StyleName = "Normal.TableBody";
			// Shows AverageHandlingTime in the fourth column.
			this.textBox292.Value = "= Fields.AverageHandlingTime";
			// 5.669 inches is 14.4 cm from the top, and 0.091 inch is 0.231 cm from the left.
			this.txtPhoneWiseEmployeeSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.0907643660902977D), Telerik.Reporting.Drawing.Unit.Inch(5.669287204742432D));
			this.txtPhoneWiseEmployeeSummaryTitle.Name = "txtPhoneWiseEmployeeSummaryTitle";
			// The same 7.475 by 0.2-inch box as the email title, so its bottom lies at 14.908 cm.
			this.txtPhoneWiseEmployeeSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
			this.txtPhoneWiseEmployeeSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
			this.txtPhoneWiseEmployeeSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
			this.txtPhoneWiseEmployeeSummaryTitle.Style.Font.Strikeout = false;
			this.txtPhoneWiseEmployeeSummaryTitle.Style.Font.Underline = false;
			this.txtPhoneWiseEmployeeSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
			// Literal text, shown as written.
			this.txtPhoneWiseEmployeeSummaryTitle.Value = "Phone-wise employee\'s summary";
			// The line sits at 14.929 cm, the same 0.021 cm below its title as in the email block,
			// but starts at the left edge (x = 0).
			this.shape34.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(14.929155349731445D));
			this.shape34.Name = "shape34";
			// Draws a horizontal line across the 19.558 cm width, like shape31.
			this.shape34.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
			this.shape34.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
			this.shape34.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
			this.shape34.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
			// Starts 0.233 cm below the line and ends at 16.178 cm, leaving the same 0.275 cm gap
			// before the phone table as in the email block.
			this.txtPhoneWiseEmployeeSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2093748152256012D), Telerik.Reporting.Drawing.Unit.Cm(15.161989212036133D));
			this.txtPhoneWiseEmployeeSummaryDescription.Name = "txtPhoneWiseEmployeeSummaryDescription";
			this.txtPhoneWiseEmployeeSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
			this.txtPhoneWiseEmployeeSummaryDescription.Style.Font.Name = "Century Gothic";
			this.txtPhoneWiseEmployeeSummaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
			// Literal text, shown as written.
			this.txtPhoneWiseEmployeeSummaryDescription.Value = "Phone-wise employee\'s summary description";
			// When the report is processed, the table's DataSource becomes the
			// EmployeePhoneWiseSummary value of the enclosing data item, so field expressions
			// inside the table read its elements.
			this.tblPhoneWiseEmployeeSummary.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.EmployeePhoneWiseSummary"));
			// The column widths are identical to the email table's, so the two tables line up
			// column for column when stacked.
			this.tblPhoneWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.244520425796509D)));
			this.tblPhoneWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.793323516845703D)));
			this.tblPhoneWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.360487937927246D)));
			this.tblPhoneWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.6100540161132812D)));
			this.tblPhoneWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.160259485244751D)));
			this.tblPhoneWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.9380135536193848D)));
			this.tblPhoneWiseEmployeeSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826253533363342D)));
			// Placement follows the email pattern: textBox319 at column 0, textBox321 at 1,
			// textBox320 at 2, textBox324 at 3, textBox323 at 4 and textBox322 at 5.
			this.tblPhoneWiseEmployeeSummary.Body.SetCellContent(0, 0, this.textBox319);
			this.tblPhoneWiseEmployeeSummary.Body.SetCellContent(0, 2, this.textBox320);
			this.tblPhoneWiseEmployeeSummary.Body.SetCellContent(0, 1, this.textBox321);
			this.tblPhoneWiseEmployeeSummary.Body.SetCellContent(0, 5, this.textBox322);
			this.tblPhoneWiseEmployeeSummary.Body.SetCellContent(0, 4, this.textBox323);
			this.tblPhoneWiseEmployeeSummary.Body.SetCellContent(0, 3, this.textBox324);
            // textBox325 to textBox330 head columns 0 to 5 in the order these groups are added
            // below.
            tableGroup21.ReportItem = this.textBox325;
			tableGroup22.Name = "group3";
			tableGroup22.ReportItem = this.textBox326;
			tableGroup23.ReportItem = this.textBox327;
			tableGroup24.Name = "group11";
			tableGroup24.ReportItem = this.textBox328;
			tableGroup25.Name = "group10";
			tableGroup25.ReportItem = this.textBox329;
			tableGroup26.Name = "group9";
			tableGroup26.ReportItem = this.textBox330;
			// The insertion order must stay aligned with the column indices above.
			this.tblPhoneWiseEmployeeSummary.ColumnGroups.Add(tableGroup21);
			this.tblPhoneWiseEmployeeSummary.ColumnGroups.Add(tableGroup22);
			this.tblPhoneWiseEmployeeSummary.ColumnGroups.Add(tableGroup23);
			this.tblPhoneWiseEmployeeSummary.ColumnGroups.Add(tableGroup24);
			this.tblPhoneWiseEmployeeSummary.ColumnGroups.Add(tableGroup25);
			this.tblPhoneWiseEmployeeSummary.ColumnGroups.Add(tableGroup26);
			this.tblPhoneWiseEmployeeSummary.ColumnHeadersPrintOnEveryPage = true;
			// The binding above replaces this null when the report is processed.
			this.tblPhoneWiseEmployeeSummary.DataSource = null;
			// Registers the six body cells and the six header text boxes as the table's child
			// items.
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
			// Allows the table to split across pages.
			this.tblPhoneWiseEmployeeSummary.KeepTogether = false;
			// Places the table at 16.453 cm, aligned to the left edge like shape34.
			this.tblPhoneWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(16.453155517578125D));
			this.tblPhoneWiseEmployeeSummary.Name = "tblPhoneWiseEmployeeSummary";
			this.tblPhoneWiseEmployeeSummary.NoDataMessage = "";
			this.tblPhoneWiseEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
			this.tblPhoneWiseEmployeeSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
			this.tblPhoneWiseEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
			this.tblPhoneWiseEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
			this.tblPhoneWiseEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.tblPhoneWiseEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			// The same Detail and group1 structure: one body row is produced per element of the
			// bound collection, in source order.
			tableGroup28.Name = "group1";
			tableGroup27.ChildGroups.Add(tableGroup28);
			tableGroup27.Groupings.Add(new Telerik.Reporting.Grouping(null));
			tableGroup27.Name = "Detail";
			this.tblPhoneWiseEmployeeSummary.RowGroups.Add(tableGroup27);
			// The same 19.107 by 1.445 cm footprint as the email table, made of a 0.762 cm header
			// and a 0.683 cm body row.
			this.tblPhoneWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.106658935546875D), Telerik.Reporting.Drawing.Unit.Cm(1.4446253776550293D));
			this.tblPhoneWiseEmployeeSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.tblPhoneWiseEmployeeSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.tblPhoneWiseEmployeeSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
			this.tblPhoneWiseEmployeeSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.tblPhoneWiseEmployeeSummary.Style.Font.Name = "Century Gothic";
			this.tblPhoneWiseEmployeeSummary.StyleName = "Normal.TableNormal";

		}


    }
}
