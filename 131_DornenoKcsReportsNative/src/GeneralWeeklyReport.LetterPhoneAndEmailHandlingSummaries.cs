/*
 * Builds, in code, the layout for the letter, phone and email handling parts of a weekly report:
 * text boxes, tables, divider lines and panels are sized, styled, positioned and bound to data.
 * Each table gets its rows from a collection field of the current data item through a DataSource
 * binding. Each table has one body row that repeats once per record, one body text box per column,
 * and one header text box per column group. Rows whose IsTotal field equals True are drawn bold
 * through formatting rules shared across a row's boxes. The method only sets properties on items
 * already held in fields, so those items must exist before it runs.
 */
namespace Dorneno.Kcs.Reports.Native
{
    public partial class GeneralWeeklyReport : Telerik.Reporting.Report
    {
        /// <summary>
        /// Requires every this.* item it touches to be non-null already; it only assigns properties
        /// and links items together, so running it before they are constructed throws a
        /// NullReferenceException. Every collection call here is Add or AddRange, never a replace,
        /// so running it a second time on the same items would append duplicate columns, rows,
        /// groups, cells and formatting rules.
        /// </summary>
        private void InitializeLetterPhoneAndEmailHandlingSummaries()
        {
            // Resource lookup bound to the GeneralWeeklyReport type. Only the letter-count
            // description near the end reads from it, fetching its text by key from the report's
            // resources instead of holding it as a literal in code.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralWeeklyReport));
            // Each formatting rule declared here is filled in later, just before the first text
            // box that uses it, and is then shared by one row's worth of text boxes. Changing a
            // rule's style therefore changes every box it was attached to.
            Telerik.Reporting.Drawing.FormattingRule formattingRule22 = new Telerik.Reporting.Drawing.FormattingRule();
            // Table groups declared up front. Groups that get a ReportItem become column headers,
            // taking columns left to right in the order they are added to a table. The groups that
            // end up named Detail and group1 form each table's row hierarchy, with the group1 one
            // nested as a child of the Detail one.
            Telerik.Reporting.TableGroup tableGroup19 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup20 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup21 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup22 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup23 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup24 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup26 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup25 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.Drawing.FormattingRule formattingRule28 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.TableGroup tableGroup64 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup66 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup67 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup68 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup74 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup73 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.Drawing.FormattingRule formattingRule34 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.TableGroup tableGroup59 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup60 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup61 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup63 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup62 = new Telerik.Reporting.TableGroup();
            // 
            // textBox319
            // 
            formattingRule22.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsTotal", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule22.Style.Font.Bold = true;
            // Every box of this row shares the same rule, so a total row turns bold across all six
            // columns and not only in the name column.
            this.textBox319.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule22});
            this.textBox319.Name = "textBox319";
            // Width 3.2445 cm and height 0.6826 cm match the employee-name column width and the
            // body row height used by the letter-wise table further down, so a box of this size
            // fills exactly one cell.
            this.textBox319.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.244520425796509D), Telerik.Reporting.Drawing.Unit.Cm(0.6826253533363342D));
            // The default border is solid but transparent, which hides the top, left and right
            // edges. The bottom edge overrides both color and style, which leaves only a light
            // gray dotted line under each row as a row separator.
            this.textBox319.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox319.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox319.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox319.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox319.Style.Font.Name = "Century Gothic";
            // Adds 0.1 inch, about 0.254 cm, of left padding so left-aligned text does not touch
            // the cell edge or the dotted separator's start.
            this.textBox319.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox319.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox319.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // Links the box to the Normal.TableBody named style in addition to the properties set
            // directly on it above.
            this.textBox319.StyleName = "Normal.TableBody";
            // The expression is evaluated once per rendered row against that row's data item, so
            // each row shows its own employee's name. The total row shows whatever that item
            // carries in EmployeeName.
            this.textBox319.Value = "= Fields.EmployeeName";

            // 
            // textBox320
            // 
            this.textBox320.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule22});
            this.textBox320.Name = "textBox320";
            // Width 3.3605 cm is the width of the third column in the letter-wise table's column
            // list, where the AverageTotalTime cell is placed.
            this.textBox320.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.3604881763458252D), Telerik.Reporting.Drawing.Unit.Cm(0.6826253533363342D));
            this.textBox320.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox320.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox320.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox320.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox320.Style.Font.Name = "Century Gothic";
            this.textBox320.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox320.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox320.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox320.StyleName = "Normal.TableBody";
            // Shows the row's AverageTotalTime exactly as the field yields it; no format string is
            // applied here, so any rounding or time formatting must already be done in the data.
            this.textBox320.Value = "= Fields.AverageTotalTime";

            // 
            // textBox321
            // 
            this.textBox321.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule22});
            this.textBox321.Name = "textBox321";
            // Width 2.7933 cm matches the second column, the narrowest one, which holds the
            // session count.
            this.textBox321.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.7933235168457031D), Telerik.Reporting.Drawing.Unit.Cm(0.6826253533363342D));
            this.textBox321.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox321.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox321.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox321.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox321.Style.Font.Name = "Century Gothic";
            this.textBox321.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox321.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox321.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox321.StyleName = "Normal.TableBody";
            // The session count for the row's employee. A total row gets its value from its own
            // data item; the report does not sum the other rows here.
            this.textBox321.Value = "= Fields.TotalSession";

            // 
            // textBox322
            // 
            this.textBox322.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule22});
            this.textBox322.Name = "textBox322";
            // Height 0.682625412940979 cm differs from the neighbouring boxes only in the last
            // float digits, so the row stays 0.6826 cm high.
            this.textBox322.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.9380137920379639D), Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979D));
            this.textBox322.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox322.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox322.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox322.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox322.Style.Font.Name = "Century Gothic";
            this.textBox322.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox322.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox322.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox322.StyleName = "Normal.TableBody";
            // Shows the per-hour average from the data item as is; no division happens in the
            // report.
            this.textBox322.Value = "= Fields.AveragePerHour";

            // 
            // textBox323
            // 
            this.textBox323.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule22});
            this.textBox323.Name = "textBox323";
            // Width 3.1603 cm fits the fifth column of the letter-wise table, where its
            // AverageParkedTime cell goes.
            this.textBox323.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.1602599620819092D), Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979D));
            this.textBox323.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox323.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox323.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox323.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox323.Style.Font.Name = "Century Gothic";
            this.textBox323.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox323.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox323.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox323.StyleName = "Normal.TableBody";
            // Parked-time average from the row's data item, unformatted.
            this.textBox323.Value = "= Fields.AverageParkedTime";

            // 
            // textBox324
            // 
            this.textBox324.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule22});
            this.textBox324.Name = "textBox324";
            // At 3.6101 cm this is the widest of the numeric columns and fits the fourth column,
            // which holds the handling-time average.
            this.textBox324.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.6100544929504395D), Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979D));
            this.textBox324.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox324.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox324.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox324.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox324.Style.Font.Name = "Century Gothic";
            this.textBox324.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox324.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox324.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox324.StyleName = "Normal.TableBody";
            // Last box of this row. Like the others, it shares formattingRule22, so it turns bold
            // together with its row.
            this.textBox324.Value = "= Fields.AverageHandlingTime";

            // Top at 14.662 cm, just under shape34. That line starts at 14.429 cm and is 0.072
            // inch (about 0.183 cm) thick, so it ends near 14.612 cm, leaving a gap of about 0.05
            // cm above this text.
            this.txtPhoneWiseEmployeeSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.3278856575489044D), Telerik.Reporting.Drawing.Unit.Cm(14.662009239196777D));
            this.txtPhoneWiseEmployeeSummaryDescription.Name = "txtPhoneWiseEmployeeSummaryDescription";
            // 19.05 cm wide and 1.016 cm high, the same box size as the other section descriptions
            // in this method, so the descriptions wrap at the same width.
            this.txtPhoneWiseEmployeeSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757813D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtPhoneWiseEmployeeSummaryDescription.Style.Font.Name = "Century Gothic";
            this.txtPhoneWiseEmployeeSummaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // Fixed literal text shown as is; it is not an expression, because it does not start
            // with an equals sign.
            this.txtPhoneWiseEmployeeSummaryDescription.Value = "Phone-wise employee's summary description";

            // A horizontal divider drawn above the phone-wise description.
            this.shape34.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.0950523316860199D), Telerik.Reporting.Drawing.Unit.Cm(14.42917537689209D));
            this.shape34.Name = "shape34";
            // LineDirection.EW draws the line left to right across the shape's width, so the
            // shape's height only affects the space it takes up, not the line's slant.
            this.shape34.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            // 19.558 cm wide, nearly the full content width, and 0.072 inch tall. The same size is
            // used for shape40 and shape15, so all three dividers look the same.
            this.shape34.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.072004638612270355D));
            this.shape34.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            // The line color uses the same RGB triple as the section titles, which ties each
            // divider visually to its heading.
            this.shape34.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));

            // The table's rows come from the EmployeeLetterWiseSummary collection of the data item
            // the table is rendered against. The binding is evaluated at render time, so the
            // DataSource assigned later in this setup is replaced when the report runs.
            this.tblLetterWiseEmployeeSummary.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.EmployeeLetterWiseSummary"));
            // Columns are added left to right, and SetCellContent indexes refer to this order. The
            // widths are 3.2445 + 2.7933 + 3.3605 + 3.6101 + 3.1603 + 2.9380, which sums to
            // 19.1067 cm, the table width set further down.
            this.tblLetterWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.244520425796509D)));
            this.tblLetterWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.7933235168457031D)));
            this.tblLetterWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.3604879379272461D)));
            this.tblLetterWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.6100540161132812D)));
            this.tblLetterWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.1602594852447510D)));
            this.tblLetterWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.9380135536193848D)));
            // A single body row 0.6826 cm high. Combined with the Detail row group, it is repeated
            // once per item in the bound collection.
            this.tblLetterWiseEmployeeSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826253533363342D)));
            // SetCellContent takes (row, column). The calls are not in column order, so the layout
            // is decided by the indexes: column 0 is the name, 1 TotalSession, 2 AverageTotalTime,
            // 3 AverageHandlingTime, 4 AverageParkedTime and 5 AveragePerHour. Each box's width
            // matches the width of its column.
            this.tblLetterWiseEmployeeSummary.Body.SetCellContent(0, 0, this.textBox83);
            this.tblLetterWiseEmployeeSummary.Body.SetCellContent(0, 2, this.textBox86);
            this.tblLetterWiseEmployeeSummary.Body.SetCellContent(0, 1, this.textBox299);
            this.tblLetterWiseEmployeeSummary.Body.SetCellContent(0, 5, this.textBox300);
            this.tblLetterWiseEmployeeSummary.Body.SetCellContent(0, 4, this.textBox301);
            this.tblLetterWiseEmployeeSummary.Body.SetCellContent(0, 3, this.textBox302);
            // Header boxes go in through column groups, and the order in which the groups are
            // added gives the column order. textBox303 heads column 0 and textBox308 heads column
            // 5. Reordering these Add calls without reordering the body cells would put headers
            // over the wrong data.
            tableGroup19.ReportItem = this.textBox303;
            this.tblLetterWiseEmployeeSummary.ColumnGroups.Add(tableGroup19);
            // Group names are identifiers inside the table only. Other tables in this method reuse
            // the name group3 for their own groups.
            tableGroup20.Name = "group3";
            tableGroup20.ReportItem = this.textBox304;
            this.tblLetterWiseEmployeeSummary.ColumnGroups.Add(tableGroup20);
            tableGroup21.ReportItem = this.textBox305;
            this.tblLetterWiseEmployeeSummary.ColumnGroups.Add(tableGroup21);
            tableGroup22.Name = "group11";
            tableGroup22.ReportItem = this.textBox306;
            this.tblLetterWiseEmployeeSummary.ColumnGroups.Add(tableGroup22);
            tableGroup23.Name = "group10";
            tableGroup23.ReportItem = this.textBox307;
            this.tblLetterWiseEmployeeSummary.ColumnGroups.Add(tableGroup23);
            tableGroup24.Name = "group9";
            tableGroup24.ReportItem = this.textBox308;
            this.tblLetterWiseEmployeeSummary.ColumnGroups.Add(tableGroup24);
            // When the rows spill onto another page, the header row is printed again at the top of
            // each page.
            this.tblLetterWiseEmployeeSummary.ColumnHeadersPrintOnEveryPage = true;
            // Cleared here; at render time the DataSource binding supplies the collection.
            this.tblLetterWiseEmployeeSummary.DataSource = null;
            // Every body cell and header box has to be in the table's Items as well as in its cell
            // or group slot. All six body boxes and all six header boxes are listed.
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
            // Lets the table split across a page break instead of moving it whole to the next
            // page, which matters when the employee list is long.
            this.tblLetterWiseEmployeeSummary.KeepTogether = false;
            // Placed at 20.144 cm from the top of its container, below the phone-wise description
            // area that starts at 14.662 cm.
            this.tblLetterWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.13738566637039185D), Telerik.Reporting.Drawing.Unit.Cm(20.144176483154297D));
            this.tblLetterWiseEmployeeSummary.Name = "tblLetterWiseEmployeeSummary";
            this.tblLetterWiseEmployeeSummary.NoDataMessage = "";
            // The NoData style settings control how the table's no-data area is drawn: dotted
            // border, Firebrick 11 pt Century Gothic text, centered both ways.
            this.tblLetterWiseEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblLetterWiseEmployeeSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblLetterWiseEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblLetterWiseEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblLetterWiseEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblLetterWiseEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // group1 is nested as the only child of Detail, which makes the Detail group the
            // single row-group path leading to the one body row.
            tableGroup25.Name = "group1";
            tableGroup26.ChildGroups.Add(tableGroup25);
            // A Grouping with a null expression does not merge records, so the Detail group
            // produces one instance per data item. With 5 items in the collection the body row
            // renders 5 times, plus the header row.
            tableGroup26.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup26.Name = "Detail";
            this.tblLetterWiseEmployeeSummary.RowGroups.Add(tableGroup26);
            // Width 19.1067 cm is the sum of the six column widths. Height 1.4446 cm is the 0.6826
            // cm body row plus a header row of 0.7620 cm.
            this.tblLetterWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.106658935546875D), Telerik.Reporting.Drawing.Unit.Cm(1.4446253776550293D));
            this.tblLetterWiseEmployeeSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblLetterWiseEmployeeSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblLetterWiseEmployeeSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblLetterWiseEmployeeSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblLetterWiseEmployeeSummary.Style.Font.Name = "Century Gothic";
            this.tblLetterWiseEmployeeSummary.StyleName = "Normal.TableNormal";

            // A separate rule with the same IsTotal filter and bold style serves this table's row.
            // Editing formattingRule22 has no effect on these boxes.
            formattingRule28.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsTotal", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule28.Style.Font.Bold = true;
            // Name cell of the letter-wise row, placed in column 0 by SetCellContent. It is 3.2445
            // cm wide like that column and bold on total rows.
            this.textBox83.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule28});
            this.textBox83.Name = "textBox83";
            this.textBox83.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.244520425796509D), Telerik.Reporting.Drawing.Unit.Cm(0.6826253533363342D));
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

            this.textBox86.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule28});
            // Goes into column 2; its width of 3.3605 cm matches the width of that column.
            this.textBox86.Name = "textBox86";
            this.textBox86.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.3604881763458252D), Telerik.Reporting.Drawing.Unit.Cm(0.6826253533363342D));
            this.textBox86.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox86.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox86.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox86.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox86.Style.Font.Name = "Century Gothic";
            this.textBox86.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox86.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox86.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox86.StyleName = "Normal.TableBody";
            // Average total time from each EmployeeLetterWiseSummary item, shown unformatted.
            this.textBox86.Value = "= Fields.AverageTotalTime";

            this.textBox299.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule28});
            // Placed in column 1, the 2.7933 cm column immediately right of the name.
            this.textBox299.Name = "textBox299";
            this.textBox299.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.7933235168457031D), Telerik.Reporting.Drawing.Unit.Cm(0.6826253533363342D));
            this.textBox299.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox299.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox299.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox299.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox299.Style.Font.Name = "Century Gothic";
            this.textBox299.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox299.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox299.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox299.StyleName = "Normal.TableBody";
            // Session count of the row's item. The total row shows its own item's value; nothing
            // is summed by the report here.
            this.textBox299.Value = "= Fields.TotalSession";

            this.textBox300.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule28});
            // Placed in the last column, index 5, which is 2.9380 cm wide.
            this.textBox300.Name = "textBox300";
            this.textBox300.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.9380137920379639D), Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979D));
            this.textBox300.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox300.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox300.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox300.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox300.Style.Font.Name = "Century Gothic";
            this.textBox300.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox300.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox300.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox300.StyleName = "Normal.TableBody";
            // Per-hour value as supplied by the data item.
            this.textBox300.Value = "= Fields.AveragePerHour";

            this.textBox301.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule28});
            // Sits in column 4 with a matching width of 3.1603 cm.
            this.textBox301.Name = "textBox301";
            this.textBox301.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.1602599620819092D), Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979D));
            this.textBox301.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox301.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox301.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox301.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox301.Style.Font.Name = "Century Gothic";
            this.textBox301.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox301.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox301.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox301.StyleName = "Normal.TableBody";
            // Parked-time average for the row's item, shown unformatted.
            this.textBox301.Value = "= Fields.AverageParkedTime";

            this.textBox302.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule28});
            // Placed in column 3, the 3.6101 cm column, so handling time appears before parked
            // time even though the boxes are defined in the opposite order.
            this.textBox302.Name = "textBox302";
            this.textBox302.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.6100544929504395D), Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979D));
            this.textBox302.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox302.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox302.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox302.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox302.Style.Font.Name = "Century Gothic";
            this.textBox302.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox302.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox302.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox302.StyleName = "Normal.TableBody";
            // Last cell of the letter-wise row; like its neighbours it turns bold through
            // formattingRule28.
            this.textBox302.Value = "= Fields.AverageHandlingTime";

            // Divider above the email section. It starts at x = 0.1269 cm, the same x as the email
            // table below, so their left edges line up.
            this.shape40.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.12688259780406952D), Telerik.Reporting.Drawing.Unit.Cm(22.699968338012695D));
            this.shape40.Name = "shape40";
            this.shape40.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            // Same size as the other dividers: 19.558 cm wide and 0.072 inch tall.
            this.shape40.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.072004638612270355D));
            this.shape40.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape40.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));

            // Rows come from the EmployeeWiseEmailHandlingData collection of the current data
            // item, evaluated when the report renders.
            this.tblEmployeeEmailHandling.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.EmployeeWiseEmailHandlingData"));
            // Four columns: 7.8800 + 4.0320 + 3.5977 + 3.9955 = 19.5052 cm, which matches the
            // table width set below. The wide first column holds the employee name.
            this.tblEmployeeEmailHandling.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(7.88002109527587890D)));
            this.tblEmployeeEmailHandling.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.0319995880126953D)));
            this.tblEmployeeEmailHandling.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.5976550579071045D)));
            this.tblEmployeeEmailHandling.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.9954874515533447D)));

            // A single body row that repeats once per email-handling item.
            this.tblEmployeeEmailHandling.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826254725456238D)));
            // By index, column 0 is the name, 1 HandledEmailCount, 2 HandlingPerHour and 3
            // HandlingPerSecond. Each box is as wide as its column.
            this.tblEmployeeEmailHandling.Body.SetCellContent(0, 0, this.textBox337);
            this.tblEmployeeEmailHandling.Body.SetCellContent(0, 3, this.textBox342);
            this.tblEmployeeEmailHandling.Body.SetCellContent(0, 2, this.textBox346);
            this.tblEmployeeEmailHandling.Body.SetCellContent(0, 1, this.textBox370);

            // Headers are assigned left to right in the order their groups are added: textBox352,
            // textBox369, textBox367 and then textBox368 above column 3.
            tableGroup64.ReportItem = this.textBox352;
            this.tblEmployeeEmailHandling.ColumnGroups.Add(tableGroup64);

            tableGroup66.Name = "group29";
            tableGroup66.ReportItem = this.textBox369;
            this.tblEmployeeEmailHandling.ColumnGroups.Add(tableGroup66);
            tableGroup67.Name = "group3";
            tableGroup67.ReportItem = this.textBox367;
            this.tblEmployeeEmailHandling.ColumnGroups.Add(tableGroup67);
            tableGroup68.ReportItem = this.textBox368;
            this.tblEmployeeEmailHandling.ColumnGroups.Add(tableGroup68);

            // The header row repeats on every page that the email table spans.
            this.tblEmployeeEmailHandling.ColumnHeadersPrintOnEveryPage = true;
            // Cleared here; the binding above fills it at render time.
            this.tblEmployeeEmailHandling.DataSource = null;
            // All four body boxes and all four header boxes become children of the table.
            this.tblEmployeeEmailHandling.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox337,
            this.textBox342,
            this.textBox346,
            this.textBox370,
            this.textBox352,
            this.textBox369,
            this.textBox367,
            this.textBox368});
            // The table may break across pages rather than being kept in one piece.
            this.tblEmployeeEmailHandling.KeepTogether = false;
            // Top at 24.224 cm, below the email description, which starts at 22.933 cm and is
            // 1.016 cm tall, ending near 23.949 cm.
            this.tblEmployeeEmailHandling.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.12688259780406952D), Telerik.Reporting.Drawing.Unit.Cm(24.223968505859375D));
            this.tblEmployeeEmailHandling.Name = "tblEmployeeEmailHandling";
            this.tblEmployeeEmailHandling.NoDataMessage = "";
            this.tblEmployeeEmailHandling.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblEmployeeEmailHandling.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblEmployeeEmailHandling.NoDataStyle.Font.Name = "Century Gothic";
            this.tblEmployeeEmailHandling.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblEmployeeEmailHandling.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblEmployeeEmailHandling.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // As in the letter-wise table, group1 is the only child of a Detail group with a null
            // grouping, so each data item gets its own body row.
            tableGroup73.Name = "group1";
            tableGroup74.ChildGroups.Add(tableGroup73);
            tableGroup74.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup74.Name = "Detail";
            this.tblEmployeeEmailHandling.RowGroups.Add(tableGroup74);

            // Width 19.5052 cm is the sum of the four column widths; height 1.4446 cm is the body
            // row plus a header row of about 0.762 cm.
            this.tblEmployeeEmailHandling.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.505163192749023D), Telerik.Reporting.Drawing.Unit.Cm(1.4446254968643188D));
            this.tblEmployeeEmailHandling.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblEmployeeEmailHandling.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblEmployeeEmailHandling.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblEmployeeEmailHandling.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblEmployeeEmailHandling.Style.Font.Name = "Century Gothic";
            this.tblEmployeeEmailHandling.StyleName = "Normal.TableNormal";

            // Bold-on-total rule for the email table's row, kept separate from the two earlier
            // rules.
            formattingRule34.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsTotal", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule34.Style.Font.Bold = true;
            // The name cell in column 0; all four cells of this row share formattingRule34.
            this.textBox337.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule34});
            this.textBox337.Name = "textBox337";
            this.textBox337.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.8800215721130371D), Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979D));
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

            this.textBox342.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule34});
            this.textBox342.Name = "textBox342";
            // Sized for column 3, which is 3.9955 cm wide.
            this.textBox342.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.9954872131347656D), Telerik.Reporting.Drawing.Unit.Cm(0.6826253533363342D));
            this.textBox342.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox342.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox342.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox342.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox342.Style.Font.Name = "Century Gothic";
            this.textBox342.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox342.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox342.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox342.StyleName = "Normal.TableBody";
            // Column 3 shows the HandlingPerSecond value of the row's item as supplied.
            this.textBox342.Value = "= Fields.HandlingPerSecond";

            this.textBox346.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule34});
            this.textBox346.Name = "textBox346";
            // Sized for column 2, which is 3.5977 cm wide.
            this.textBox346.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.5976557731628418D), Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979D));
            this.textBox346.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox346.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox346.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox346.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox346.Style.Font.Name = "Century Gothic";
            this.textBox346.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox346.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox346.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox346.StyleName = "Normal.TableBody";
            // Per-hour handling value; the report does no arithmetic on it.
            this.textBox346.Value = "= Fields.HandlingPerHour";

            this.textBox370.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule34});
            this.textBox370.Name = "textBox370";
            // Sized for column 1, which is 4.0320 cm wide and is the body row's height.
            this.textBox370.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.0319995880126953D), Telerik.Reporting.Drawing.Unit.Cm(0.6826254725456238D));
            this.textBox370.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox370.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox370.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox370.Style.Font.Name = "Century Gothic";
            this.textBox370.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox370.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox370.StyleName = "Normal.TableBody";
            // Count of handled emails for the row's item. A total row shows its own item's count.
            this.textBox370.Value = "= Fields.HandledEmailCount";

            // Given in inches, unlike most positions nearby: 8.7287 inch is about 22.171 cm. With
            // a height of 0.2 inch (about 0.508 cm), the title ends near 22.679 cm, just above the
            // divider at 22.700 cm.
            this.txtEmployeeEmailHandlingTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.14995378255844116D), Telerik.Reporting.Drawing.Unit.Inch(8.728662490844727D));
            this.txtEmployeeEmailHandlingTitle.Name = "txtEmployeeEmailHandlingTitle";
            this.txtEmployeeEmailHandlingTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4750390052795410D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            // Title text uses the same RGB triple as the dividers, at 14 pt, aligned to the bottom
            // of its box so it sits on the line below it.
            this.txtEmployeeEmailHandlingTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtEmployeeEmailHandlingTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            // Strikeout and underline are set to false explicitly so the title does not pick them
            // up from elsewhere.
            this.txtEmployeeEmailHandlingTitle.Style.Font.Strikeout = false;
            this.txtEmployeeEmailHandlingTitle.Style.Font.Underline = false;
            this.txtEmployeeEmailHandlingTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtEmployeeEmailHandlingTitle.Value = "Employee wise email handling summary";

            // Starts at 22.933 cm, about 0.05 cm below the email divider, and runs down to about
            // 23.949 cm, leaving room before the table at 24.224 cm.
            this.txtEmployeeEmailHandlingDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.35971590876579285D), Telerik.Reporting.Drawing.Unit.Cm(22.9328002929687500D));
            this.txtEmployeeEmailHandlingDescription.Name = "txtEmployeeEmailHandlingDescription";
            this.txtEmployeeEmailHandlingDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757813D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtEmployeeEmailHandlingDescription.Style.Font.Name = "Century Gothic";
            this.txtEmployeeEmailHandlingDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // Fixed literal text, not an expression.
            this.txtEmployeeEmailHandlingDescription.Value = "Employee wise email handlng summary description";

            // panel1 groups three panels so they move and lay out as one block. Each child's
            // position is measured from panel1's top-left corner.
            this.panel1.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.panelContactHandlingLetter,
            this.panelLetterContactSummary,
            this.panelLetterHandlingSummary});
            // 33.2918 inch is about 84.56 cm down its container. The panel is 19.836 cm wide and
            // 19.5 cm tall.
            this.panel1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.010572305880486965D), Telerik.Reporting.Drawing.Unit.Inch(33.29177474975586D));
            this.panel1.Name = "panel1";
            this.panel1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.835962295532227D), Telerik.Reporting.Drawing.Unit.Cm(19.499994277954102D));

            // The letter-channel block contains, from top to bottom, the title, the divider, the
            // description and the table, plus a chart that is positioned elsewhere. Listing them
            // here makes the panel their parent, so their locations below are relative to this
            // panel.
            this.panelContactHandlingLetter.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.tblLetterCount,
            this.shape15,
            this.txtLetterCountTableTitle,
            this.txtLetterCountTableDescription,
            this.graphLetterCount});
            // Almost at panel1's top-left corner: about 0.013 cm across and 0.211 cm down.
            this.panelContactHandlingLetter.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.00530268345028162D), Telerik.Reporting.Drawing.Unit.Inch(0.08325602114200592D));
            this.panelContactHandlingLetter.Name = "panelContactHandlingLetter";
            // 19.571 cm wide and 7.9 cm tall. Children placed beyond 7.9 cm would fall outside the
            // panel's area.
            this.panelContactHandlingLetter.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(7.8999967575073242D));

            // Rows come from the LetterCountForTable collection of the current data item.
            this.tblLetterCount.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.LetterCountForTable"));
            // Three columns: 3.4662 + 3.3468 + 2.9313 = 9.7443 cm, which is the table width set
            // below. This is about half the panel's width.
            this.tblLetterCount.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.4661912918090820D)));
            this.tblLetterCount.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.3468270301818848D)));
            this.tblLetterCount.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.9313328266143799D)));
            // A single body row, 0.6826 cm high, repeated per item.
            this.tblLetterCount.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.68262547254562378D)));
            // Cells go in column order: TotalReceived, TotalHandled, then TotalPending.
            this.tblLetterCount.Body.SetCellContent(0, 0, this.textBox96);
            this.tblLetterCount.Body.SetCellContent(0, 1, this.textBox98);
            this.tblLetterCount.Body.SetCellContent(0, 2, this.textBox99);
            // Headers textBox100, textBox101 and textBox102 head columns 0, 1 and 2 in the order
            // the groups are added.
            tableGroup59.ReportItem = this.textBox100;
            this.tblLetterCount.ColumnGroups.Add(tableGroup59);
            tableGroup60.ReportItem = this.textBox101;
            this.tblLetterCount.ColumnGroups.Add(tableGroup60);
            tableGroup61.Name = "group27";
            tableGroup61.ReportItem = this.textBox102;
            this.tblLetterCount.ColumnGroups.Add(tableGroup61);
            // Cleared here; the binding fills it at render time. No header repetition or
            // KeepTogether setting is made for this table in this method.
            this.tblLetterCount.DataSource = null;
            // All three body boxes and all three header boxes are registered as the table's
            // children.
            this.tblLetterCount.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox96,
            this.textBox98,
            this.textBox99,
            this.textBox100,
            this.textBox101,
            this.textBox102});
            // 2.323 cm down inside the panel, below the description, which spans about 1.000 to
            // 2.016 cm.
            this.tblLetterCount.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(2.3230428695678711D));
            this.tblLetterCount.Name = "tblLetterCount";
            // The same Detail and group1 arrangement as the other tables, giving one body row per
            // item.
            tableGroup62.Name = "group1";
            tableGroup63.ChildGroups.Add(tableGroup62);
            tableGroup63.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup63.Name = "Detail";
            this.tblLetterCount.RowGroups.Add(tableGroup63);
            // 9.7443 cm wide, the sum of the column widths. 1.4446 cm tall: the body row plus a
            // header row of about 0.762 cm.
            this.tblLetterCount.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(9.7443513870239258D), Telerik.Reporting.Drawing.Unit.Cm(1.4446258544921875D));
            this.tblLetterCount.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblLetterCount.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblLetterCount.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblLetterCount.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblLetterCount.Style.Font.Name = "Century Gothic";
            this.tblLetterCount.StyleName = "Normal.TableNormal";

            // The letter-count cells have no conditional formatting, so no row of this table is
            // bolded by an IsTotal rule.
            this.textBox96.Name = "textBox96";
            this.textBox96.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.4661905765533447D), Telerik.Reporting.Drawing.Unit.Cm(0.68262588977813721D));
            this.textBox96.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox96.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox96.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox96.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox96.Style.Font.Name = "Century Gothic";
            // Counts are centered, unlike the left-aligned text with padding used in the employee
            // tables.
            this.textBox96.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox96.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox96.StyleName = "Normal.TableBody";
            // Received count from the row's item, shown as supplied.
            this.textBox96.Value = "= Fields.TotalReceived";

            this.textBox98.Name = "textBox98";
            this.textBox98.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.3468265533447266D), Telerik.Reporting.Drawing.Unit.Cm(0.68262572097778320D));
            this.textBox98.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox98.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox98.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox98.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox98.Style.Font.Name = "Century Gothic";
            this.textBox98.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox98.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox98.StyleName = "Normal.TableBody";
            // Handled count from the row's item.
            this.textBox98.Value = "= Fields.TotalHandled";

            this.textBox99.Name = "textBox99";
            this.textBox99.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.931333065032959D), Telerik.Reporting.Drawing.Unit.Cm(0.68262583017349243D));
            this.textBox99.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox99.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox99.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox99.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox99.Style.Font.Name = "Century Gothic";
            this.textBox99.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox99.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox99.StyleName = "Normal.TableBody";
            // Pending count from the row's item; the report does not derive it from received minus
            // handled.
            this.textBox99.Value = "= Fields.TotalPending";

            // Divider at the panel's left edge, 0.762 cm down, just below the title, which ends
            // near 0.741 cm (0.0917 inch + 0.2 inch is about 0.741 cm).
            this.shape15.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7620012760162354D));
            this.shape15.Name = "shape15";
            this.shape15.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape15.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.072004638612270355D));
            this.shape15.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            // Same color and size as the other dividers, so the letter section matches the phone
            // and email sections.
            this.shape15.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));

            // Positioned in inches: 0.09375 inch across and about 0.0917 inch down inside the
            // panel, the topmost child.
            this.txtLetterCountTableTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.091667175292968750D));
            this.txtLetterCountTableTitle.Name = "txtLetterCountTableTitle";
            this.txtLetterCountTableTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4750390052795410D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            // Same RGB triple and 14 pt size as the email title; bottom alignment keeps the text
            // right above the divider.
            this.txtLetterCountTableTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtLetterCountTableTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtLetterCountTableTitle.Style.Font.Strikeout = false;
            this.txtLetterCountTableTitle.Style.Font.Underline = false;
            this.txtLetterCountTableTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtLetterCountTableTitle.Value = "Contacts handling time [Letter channel]";

            // Starts at 1.000 cm inside the panel, just under the divider, which ends near 0.945
            // cm (0.762 cm + 0.183 cm), and shares its left edge of 0.2381 cm with the table below
            // it.
            this.txtLetterCountTableDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(1.0001262426376343D));
            this.txtLetterCountTableDescription.Name = "txtLetterCountTableDescription";
            this.txtLetterCountTableDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757813D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtLetterCountTableDescription.Style.Font.Name = "Century Gothic";
            this.txtLetterCountTableDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // Text is loaded by key from the report's resources when this method runs; changing
            // the description means editing the resource entry with this key, not this line.
            this.txtLetterCountTableDescription.Value = resources.GetString("txtLetterCountTableDescription.Value");

        }
    }
}
