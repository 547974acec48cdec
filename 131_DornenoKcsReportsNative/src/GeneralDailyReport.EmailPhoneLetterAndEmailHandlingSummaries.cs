/*
 * Lays out three sections of the daily report: a phone-wise and a letter-wise per-employee table,
 * each with a title, a horizontal rule and a description stacked above it, and the start of an
 * email-handling table with its own heading block. Each table gets its rows by binding DataSource
 * to a collection field of the report's current data item. A detail row group then repeats one
 * body row per record, and header cells come from the column groups in the order they are added.
 * Body cells evaluate per-record field expressions. They share one conditional rule per table that
 * bolds rows whose IsTotal is "True". Every statement assigns properties on instance fields, so
 * those fields must already be created before the method runs.
 */
namespace Dorneno.Kcs.Reports.Native
{
    public partial class GeneralDailyReport
    {
#region Designer generated code

        /// <summary>
        /// Creates its local formatting rules and table groups first, then configures one report
        /// item after another by setting properties on the instance fields. No data is read here:
        /// the bindings and expressions set below are only resolved when the report is processed.
        /// Every collection is filled with Add or AddRange, which append, so a second call on the
        /// same instance would add duplicate columns, groups, items and rules instead of replacing
        /// them.
        /// </summary>
        private void InitializeEmailPhoneLetterAndEmailHandlingSummaries()
        {
            // formattingRule4, formattingRule5 and formattingRule6 are each shared by all six body
            // cells of one block: textBox199 to textBox278, the phone table and the letter table.
            // A change to one rule's filter or style therefore changes every cell in that block at
            // once.
            Telerik.Reporting.Drawing.FormattingRule formattingRule4 = new Telerik.Reporting.Drawing.FormattingRule();
            // tableGroup70 to tableGroup75 become the phone table's six column groups,
            // tableGroup76 its detail row group and tableGroup77 that group's child. The letter
            // table repeats the same pattern with tableGroup78 to tableGroup85, and tableGroup86
            // to tableGroup89 are the email table's four column groups.
            Telerik.Reporting.TableGroup tableGroup70 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup71 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup72 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup73 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup74 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup75 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup76 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup77 = new Telerik.Reporting.TableGroup();
            // Declaring the rule here only creates an empty rule; its filter and bold style are
            // added just before the textBox265 block. Nothing reads the rule before that, so the
            // gap between declaration and setup has no effect.
            Telerik.Reporting.Drawing.FormattingRule formattingRule5 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.TableGroup tableGroup78 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup79 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup80 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup81 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup82 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup83 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup84 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup85 = new Telerik.Reporting.TableGroup();
            // As with formattingRule5, this rule stays empty until the textBox297 block fills in
            // its filter and style, which happens before any cell of the letter table uses it.
            Telerik.Reporting.Drawing.FormattingRule formattingRule6 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.TableGroup tableGroup86 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup87 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup88 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup89 = new Telerik.Reporting.TableGroup();
            // 
            // textBox199
            // 
            formattingRule4.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsTotal", Telerik.Reporting.FilterOperator.Equal, "True"));
            // Together with the filter added just above, this rule applies only to data rows whose
            // IsTotal field equals "True". Bold is the only style it changes, so a total row keeps
            // every other style of the cell, such as font, padding and borders. Rows that fail the
            // filter render with the cell's own style alone.
            formattingRule4.Style.Font.Bold = true;
            // The same rule instance goes on each of the six cells in this block, so a total
            // record turns bold across the full width of its row rather than in a single column.
            this.textBox199.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule4});
            this.textBox199.Name = "textBox199";
            // The 3.245 cm by 0.683 cm size matches the first body column and the body row height
            // used in the phone and letter tables. The six boxes in this block mirror those
            // tables' cells: 3.245, 3.36, 2.793, 2.938, 3.16 and 3.61 cm wide, each carrying the
            // same field as the table cell of that width.
            this.textBox199.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.244999885559082D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
            // BorderColor.Default and BorderStyle.Default set all four edges to a transparent
            // solid line, and the Bottom settings then override only the lower edge with a
            // light-gray dotted line. As a result, each cell shows a single dotted rule beneath
            // it, and stacked rows read as records separated by dotted lines.
            this.textBox199.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox199.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox199.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox199.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox199.Style.Font.Name = "Century Gothic";
            // Left padding of 0.1 in equals 0.254 cm, which keeps left-aligned text off the cell
            // edge. In a 3.245 cm cell this leaves 3.245 − 0.254 = 2.991 cm for the text.
            this.textBox199.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox199.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox199.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // The named style links the box to a style sheet entry. The explicit Style values set
            // above are assigned on this item directly, so editing the named style will not undo
            // them.
            this.textBox199.StyleName = "Normal.TableBody";
            // The leading "=" makes Value an expression that is evaluated once per record of the
            // containing data scope. Without it the text would print as written, which is how the
            // section titles further down work.
            this.textBox199.Value = "= Fields.EmployeeName";
            // 
            // textBox259
            //
            this.textBox259.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule4});
            this.textBox259.Name = "textBox259";
            // A width of 3.36 cm matches body column 2 of the phone and letter tables, where
            // textBox280 and textBox298 show the same AverageTotalTime field.
            this.textBox259.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.359999895095825D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
            this.textBox259.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox259.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox259.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox259.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox259.Style.Font.Name = "Century Gothic";
            this.textBox259.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox259.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox259.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox259.StyleName = "Normal.TableBody";
            this.textBox259.Value = "= Fields.AverageTotalTime";
            // 
            // textBox268
            // 
            this.textBox268.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule4});
            this.textBox268.Name = "textBox268";
            // A width of 2.793 cm matches body column 1, the TotalSession column, in the phone and
            // letter tables.
            this.textBox268.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.7929999828338623D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
            this.textBox268.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox268.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox268.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox268.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox268.Style.Font.Name = "Century Gothic";
            this.textBox268.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox268.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox268.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox268.StyleName = "Normal.TableBody";
            this.textBox268.Value = "= Fields.TotalSession";
            // 
            // textBox269
            // 
            this.textBox269.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule4});
            this.textBox269.Name = "textBox269";
            // A width of 2.938 cm matches body column 5, the last column of the phone and letter
            // tables, which holds AveragePerHour.
            this.textBox269.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.937999963760376D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
            this.textBox269.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox269.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox269.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox269.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox269.Style.Font.Name = "Century Gothic";
            this.textBox269.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox269.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox269.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox269.StyleName = "Normal.TableBody";
            this.textBox269.Value = "= Fields.AveragePerHour";
            // 
            // textBox276
            // 
            this.textBox276.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule4});
            this.textBox276.Name = "textBox276";
            // A width of 3.16 cm matches body column 4, the AverageParkedTime column.
            this.textBox276.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.1600000858306885D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
            this.textBox276.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox276.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox276.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox276.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox276.Style.Font.Name = "Century Gothic";
            this.textBox276.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox276.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox276.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox276.StyleName = "Normal.TableBody";
            this.textBox276.Value = "= Fields.AverageParkedTime";
            // 
            // textBox278
            // 
            this.textBox278.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule4});
            this.textBox278.Name = "textBox278";
            // A width of 3.61 cm matches body column 3, the AverageHandlingTime column. This is
            // the widest column after the employee name.
            this.textBox278.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.609999895095825D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
            this.textBox278.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox278.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox278.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox278.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox278.Style.Font.Name = "Century Gothic";
            this.textBox278.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox278.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox278.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox278.StyleName = "Normal.TableBody";
            this.textBox278.Value = "= Fields.AverageHandlingTime";
            // 
            // txtPhoneWiseEmployeeSummaryTitle
            //
            this.txtPhoneWiseEmployeeSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D), Telerik.Reporting.Drawing.Unit.Inch(5.669000148773193D));
            // The title's left edge is 0.1 in, the same as 0.254 cm, which lines up with the
            // description's x below. Its top is at 5.669 in × 2.54 = 14.399 cm, and its 0.2 in
            // height (0.508 cm) puts its bottom at 14.907 cm, just above the rule at 14.929 cm. If
            // any of these boxes is moved, the others must be moved with it.
            this.txtPhoneWiseEmployeeSummaryTitle.Name = "txtPhoneWiseEmployeeSummaryTitle";
            this.txtPhoneWiseEmployeeSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4749999046325684D), Telerik.Reporting.Drawing.Unit.Inch(0.20000000298023224D));
            // FromArgb with three byte values builds an opaque color. The same three values color
            // every section title and every rule in this method, so change them together to keep
            // headings and lines matching.
            this.txtPhoneWiseEmployeeSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtPhoneWiseEmployeeSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtPhoneWiseEmployeeSummaryTitle.Style.Font.Strikeout = false;
            this.txtPhoneWiseEmployeeSummaryTitle.Style.Font.Underline = false;
            // Bottom alignment keeps the 14 pt text against the lower edge of its 0.2 in box, next
            // to the rule drawn directly beneath it.
            this.txtPhoneWiseEmployeeSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            // There is no leading "=", so this is static text, and the backslash before the
            // apostrophe is only a C# escape. The description and the other titles follow the same
            // rule.
            this.txtPhoneWiseEmployeeSummaryTitle.Value = "Phone-wise employee\'s summary";
            //
            // shape31
            //
            this.shape31.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.020999999716877937D), Telerik.Reporting.Drawing.Unit.Cm(14.928999900817871D));
            // The rule starts at x 0.021 cm, the same x as the phone table. At 19.558 cm wide it
            // runs 0.452 cm past the table's 19.106 cm width.
            this.shape31.Name = "shape31";
            // An east-west LineShape draws a horizontal line across the shape's width. The 0.072
            // in height (0.183 cm) only sizes the box that contains the line.
            this.shape31.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape31.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.071999996900558472D));
            this.shape31.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            // Color sets the line to the same color as the section title above it.
            this.shape31.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            //
            // txtPhoneWiseEmployeeSummaryDescription
            //
            this.txtPhoneWiseEmployeeSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2540000081062317D), Telerik.Reporting.Drawing.Unit.Cm(15.161999702453613D));
            // The description starts at y 15.162 cm, below the rule's box bottom at 14.929 + 0.183
            // = 15.112 cm. Its 1.016 cm height ends it at 16.178 cm, which leaves 0.275 cm before
            // the table top at 16.453 cm.
            this.txtPhoneWiseEmployeeSummaryDescription.Name = "txtPhoneWiseEmployeeSummaryDescription";
            this.txtPhoneWiseEmployeeSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.049999237060547D), Telerik.Reporting.Drawing.Unit.Cm(1.0160000324249268D));
            this.txtPhoneWiseEmployeeSummaryDescription.Style.Font.Name = "Century Gothic";
            this.txtPhoneWiseEmployeeSummaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // This is static text, set in 9 pt Century Gothic, so it is visibly smaller than the
            // 14 pt title.
            this.txtPhoneWiseEmployeeSummaryDescription.Value = "Phone-wise employee\'s summary description";
            // 
            // tblPhoneWiseEmployeeSummary
            // 
            this.tblPhoneWiseEmployeeSummary.Bindings.AddRange(new Telerik.Reporting.Binding[] {
            new Telerik.Reporting.Binding("DataSource", "= Fields.EmployeePhoneWiseSummary")});
            // The binding added above sets DataSource at processing time from the
            // EmployeePhoneWiseSummary field of the report's current data item, so each element of
            // that collection produces one detail row. The six column widths, 3.245 + 2.793 + 3.36
            // + 3.61 + 3.16 + 2.938 cm, add up to 19.106 cm, which is the table width set further
            // down.
            this.tblPhoneWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.2450003623962402D)));
            this.tblPhoneWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.7930002212524414D)));
            this.tblPhoneWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.3600001335144043D)));
            this.tblPhoneWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.6100003719329834D)));
            this.tblPhoneWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.1600000858306885D)));
            this.tblPhoneWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.937999725341797D)));
            // This is the only body row, 0.683 cm tall. It is the template that the Detail row
            // group repeats for each record.
            this.tblPhoneWiseEmployeeSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6830000877380371D)));
            // SetCellContent takes a row index, a column index and an item. The calls below are
            // not in column order, but the resulting layout is: 0 EmployeeName, 1 TotalSession, 2
            // AverageTotalTime, 3 AverageHandlingTime, 4 AverageParkedTime, 5 AveragePerHour. Each
            // box's width matches its column, for example textBox281 at 2.793 cm in column 1.
            this.tblPhoneWiseEmployeeSummary.Body.SetCellContent(0, 0, this.textBox265);
            this.tblPhoneWiseEmployeeSummary.Body.SetCellContent(0, 2, this.textBox280);
            this.tblPhoneWiseEmployeeSummary.Body.SetCellContent(0, 1, this.textBox281);
            this.tblPhoneWiseEmployeeSummary.Body.SetCellContent(0, 5, this.textBox282);
            this.tblPhoneWiseEmployeeSummary.Body.SetCellContent(0, 4, this.textBox289);
            this.tblPhoneWiseEmployeeSummary.Body.SetCellContent(0, 3, this.textBox290);
            // A column group's ReportItem becomes the header cell of the column at that group's
            // position in ColumnGroups. So textBox291 heads column 0 and textBox296 heads column
            // 5. Names such as group3 only label the groups.
            tableGroup70.ReportItem = this.textBox291;
            tableGroup71.Name = "group3";
            tableGroup71.ReportItem = this.textBox292;
            tableGroup72.ReportItem = this.textBox293;
            tableGroup73.Name = "group11";
            tableGroup73.ReportItem = this.textBox294;
            tableGroup74.Name = "group10";
            tableGroup74.ReportItem = this.textBox295;
            tableGroup75.Name = "group9";
            tableGroup75.ReportItem = this.textBox296;
            // The order of these Add calls fixes which header sits over which body column.
            // Reordering them moves the headers without moving the body cells, which are placed by
            // index through SetCellContent, and the headers would then label the wrong data.
            this.tblPhoneWiseEmployeeSummary.ColumnGroups.Add(tableGroup70);
            this.tblPhoneWiseEmployeeSummary.ColumnGroups.Add(tableGroup71);
            this.tblPhoneWiseEmployeeSummary.ColumnGroups.Add(tableGroup72);
            this.tblPhoneWiseEmployeeSummary.ColumnGroups.Add(tableGroup73);
            this.tblPhoneWiseEmployeeSummary.ColumnGroups.Add(tableGroup74);
            this.tblPhoneWiseEmployeeSummary.ColumnGroups.Add(tableGroup75);
            // Header cells are repeated on each page the table runs onto. This pairs with
            // KeepTogether set to false further down, which lets the table break across pages.
            this.tblPhoneWiseEmployeeSummary.ColumnHeadersPrintOnEveryPage = true;
            // Null only clears any design-time source. Rows still come from the DataSource binding
            // added above, which is evaluated when the report is processed.
            this.tblPhoneWiseEmployeeSummary.DataSource = null;
            // Items lists all twelve boxes: the six body cells and the six column-header cells. A
            // box used as cell content or as a group ReportItem also appears here, so the table
            // holds it as a child item.
            this.tblPhoneWiseEmployeeSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox265,
            this.textBox280,
            this.textBox281,
            this.textBox282,
            this.textBox289,
            this.textBox290,
            this.textBox291,
            this.textBox292,
            this.textBox293,
            this.textBox294,
            this.textBox295,
            this.textBox296});
            // false lets the table split across pages when its records do not fit the space that
            // remains, instead of keeping the whole table together.
            this.tblPhoneWiseEmployeeSummary.KeepTogether = false;
            // The table's top is at 16.453 cm. Its design height of 1.445 cm is the 0.683 cm body
            // row plus 0.762 cm for the header cells, so the bottom lands at 17.898 cm. That is
            // 0.702 cm above the letter section's title at 7.323 in (18.600 cm).
            this.tblPhoneWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.020999999716877937D), Telerik.Reporting.Drawing.Unit.Cm(16.452999114990234D));
            this.tblPhoneWiseEmployeeSummary.Name = "tblPhoneWiseEmployeeSummary";
            this.tblPhoneWiseEmployeeSummary.NoDataMessage = "";
            // NoDataStyle sets how the table's no-data area looks when the bound collection yields
            // no records: a dotted border, Firebrick text in 11 pt Century Gothic, centered both
            // ways.
            this.tblPhoneWiseEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblPhoneWiseEmployeeSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblPhoneWiseEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblPhoneWiseEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblPhoneWiseEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblPhoneWiseEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // group1 is a child group with no grouping of its own, and it gives the single body
            // row its place under the Detail group.
            tableGroup77.Name = "group1";
            tableGroup76.ChildGroups.Add(tableGroup77);
            // A Grouping with a null expression does not merge records, so the Detail group
            // produces one body row per record of the bound collection.
            tableGroup76.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup76.Name = "Detail";
            this.tblPhoneWiseEmployeeSummary.RowGroups.Add(tableGroup76);
            // The width of 19.106 cm equals the sum of the six body column widths. The height
            // covers one header row and one body row at design time.
            this.tblPhoneWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.106000900268555D), Telerik.Reporting.Drawing.Unit.Cm(1.4450000524520874D));
            // This is the same border pattern as the cells: transparent solid edges by default and
            // a light-gray dotted bottom edge, so the table adds only one dotted line under its
            // last row.
            this.tblPhoneWiseEmployeeSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblPhoneWiseEmployeeSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblPhoneWiseEmployeeSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblPhoneWiseEmployeeSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblPhoneWiseEmployeeSummary.Style.Font.Name = "Century Gothic";
            this.tblPhoneWiseEmployeeSummary.StyleName = "Normal.TableNormal";
            // 
            // textBox265
            //
            formattingRule5.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsTotal", Telerik.Reporting.FilterOperator.Equal, "True"));
            // With the filter added just above, this rule bolds phone-table rows whose IsTotal
            // equals "True". It is a separate instance from formattingRule4, so the total styling
            // of this table can be changed without touching the others.
            formattingRule5.Style.Font.Bold = true;
            // The rule is attached to all six body cells of the phone table, so a total record's
            // whole row is bold.
            this.textBox265.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule5});
            this.textBox265.Name = "textBox265";
            // A width of 3.245 cm matches body column 0 of the phone table, where SetCellContent
            // places this box.
            this.textBox265.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.244999885559082D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
            this.textBox265.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox265.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox265.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox265.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox265.Style.Font.Name = "Century Gothic";
            this.textBox265.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox265.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox265.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox265.StyleName = "Normal.TableBody";
            // Each detail row shows the EmployeeName of its own record from the
            // EmployeePhoneWiseSummary collection.
            this.textBox265.Value = "= Fields.EmployeeName";
            // 
            // textBox280
            // 
            this.textBox280.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule5});
            this.textBox280.Name = "textBox280";
            // A width of 3.36 cm matches column 2, where textBox280 is placed.
            this.textBox280.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.359999895095825D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
            this.textBox280.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox280.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox280.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox280.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox280.Style.Font.Name = "Century Gothic";
            this.textBox280.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox280.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox280.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox280.StyleName = "Normal.TableBody";
            // This column shows AverageTotalTime for each phone record, the third column from the
            // left.
            this.textBox280.Value = "= Fields.AverageTotalTime";
            // 
            // textBox281
            //
            this.textBox281.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule5});
            this.textBox281.Name = "textBox281";
            // A width of 2.793 cm matches column 1, where textBox281 is placed, right after the
            // employee name.
            this.textBox281.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.7929999828338623D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
            this.textBox281.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox281.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox281.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox281.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox281.Style.Font.Name = "Century Gothic";
            this.textBox281.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox281.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox281.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox281.StyleName = "Normal.TableBody";
            this.textBox281.Value = "= Fields.TotalSession";
            // 
            // textBox282
            // 
            this.textBox282.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule5});
            this.textBox282.Name = "textBox282";
            // A width of 2.938 cm matches column 5, where textBox282 is placed, the last column of
            // the table.
            this.textBox282.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.937999963760376D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
            this.textBox282.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox282.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox282.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox282.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox282.Style.Font.Name = "Century Gothic";
            this.textBox282.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox282.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox282.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox282.StyleName = "Normal.TableBody";
            this.textBox282.Value = "= Fields.AveragePerHour";
            // 
            // textBox289
            // 
            this.textBox289.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule5});
            this.textBox289.Name = "textBox289";
            // A width of 3.16 cm matches column 4, where textBox289 is placed.
            this.textBox289.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.1600000858306885D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
            this.textBox289.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox289.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox289.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox289.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox289.Style.Font.Name = "Century Gothic";
            this.textBox289.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox289.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox289.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox289.StyleName = "Normal.TableBody";
            this.textBox289.Value = "= Fields.AverageParkedTime";
            // 
            // textBox290
            //
            this.textBox290.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule5});
            this.textBox290.Name = "textBox290";
            // A width of 3.61 cm matches column 3, where textBox290 is placed. With
            // AverageHandlingTime in this column, it sits between TotalTime and ParkedTime.
            this.textBox290.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.609999895095825D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
            this.textBox290.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox290.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox290.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox290.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox290.Style.Font.Name = "Century Gothic";
            this.textBox290.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox290.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox290.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox290.StyleName = "Normal.TableBody";
            this.textBox290.Value = "= Fields.AverageHandlingTime";
            // 
            // txtLetterWiseEmployeeSummaryTitle
            // 
            this.txtLetterWiseEmployeeSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.11900000274181366D), Telerik.Reporting.Drawing.Unit.Inch(7.3229999542236328D));
            this.txtLetterWiseEmployeeSummaryTitle.Name = "txtLetterWiseEmployeeSummaryTitle";
            this.txtLetterWiseEmployeeSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4749999046325684D), Telerik.Reporting.Drawing.Unit.Inch(0.20000000298023224D));
            this.txtLetterWiseEmployeeSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtLetterWiseEmployeeSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtLetterWiseEmployeeSummaryTitle.Style.Font.Strikeout = false;
            this.txtLetterWiseEmployeeSummaryTitle.Style.Font.Underline = false;
            // Bottom alignment keeps the title text next to the rule directly beneath it, as in
            // the phone section.
            this.txtLetterWiseEmployeeSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtLetterWiseEmployeeSummaryTitle.Value = "Letter-wise employee\'s summary";
            // 
            // txtLetterWiseEmployeeSummaryDescription
            // 
            this.txtLetterWiseEmployeeSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.28000000119209290D), Telerik.Reporting.Drawing.Unit.Cm(19.36199951171875D));
            // The description sits at 0.28 cm from the left and 19.362 cm from the top, below the
            // rule's box bottom at 19.129 + 0.183 = 19.312 cm. It ends at 20.378 cm, 0.275 cm
            // before the letter table at 20.653 cm, which is the same spacing as in the phone
            // section.
            this.txtLetterWiseEmployeeSummaryDescription.Name = "txtLetterWiseEmployeeSummaryDescription";
            this.txtLetterWiseEmployeeSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.049999237060547D), Telerik.Reporting.Drawing.Unit.Cm(1.0160000324249268D));
            this.txtLetterWiseEmployeeSummaryDescription.Style.Font.Name = "Century Gothic";
            this.txtLetterWiseEmployeeSummaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtLetterWiseEmployeeSummaryDescription.Value = "Letter-wise employee\'s summary description";
            // 
            // shape32
            // 
            this.shape32.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.04800000041723251D), Telerik.Reporting.Drawing.Unit.Cm(19.128999710083008D));
            // The rule starts at x 0.048 cm, the same x as the letter table. At 19.558 cm wide it
            // slightly exceeds the table's 19.106 cm.
            this.shape32.Name = "shape32";
            this.shape32.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape32.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.071999996900558472D));
            this.shape32.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            // The line color repeats the title's three color values.
            this.shape32.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // tblLetterWiseEmployeeSummary
            // 
            this.tblLetterWiseEmployeeSummary.Bindings.AddRange(new Telerik.Reporting.Binding[] {
            new Telerik.Reporting.Binding("DataSource", "= Fields.EmployeeLetterWiseSummary")});
            // The binding added above takes rows from the EmployeeLetterWiseSummary field of the
            // current data item, one detail row per element. The six widths are identical to the
            // phone table's, so both tables line up column for column: 3.245, 2.793, 3.36, 3.61,
            // 3.16 and 2.938 cm, totaling 19.106 cm.
            this.tblLetterWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.2450003623962402D)));
            this.tblLetterWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.7930002212524414D)));
            this.tblLetterWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.3600001335144043D)));
            this.tblLetterWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.6100003719329834D)));
            this.tblLetterWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.1600000858306885D)));
            this.tblLetterWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.937999725341797D)));
            this.tblLetterWiseEmployeeSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6830000877380371D)));
            // This is the same column mapping as the phone table: 0 EmployeeName, 1 TotalSession,
            // 2 AverageTotalTime, 3 AverageHandlingTime, 4 AverageParkedTime, 5 AveragePerHour.
            // Each box's width matches its column.
            this.tblLetterWiseEmployeeSummary.Body.SetCellContent(0, 0, this.textBox297);
            this.tblLetterWiseEmployeeSummary.Body.SetCellContent(0, 2, this.textBox298);
            this.tblLetterWiseEmployeeSummary.Body.SetCellContent(0, 1, this.textBox299);
            this.tblLetterWiseEmployeeSummary.Body.SetCellContent(0, 5, this.textBox300);
            this.tblLetterWiseEmployeeSummary.Body.SetCellContent(0, 4, this.textBox301);
            this.tblLetterWiseEmployeeSummary.Body.SetCellContent(0, 3, this.textBox302);
            // textBox303 to textBox308 become the headers over columns 0 to 5, in the order their
            // groups are added below. These group names repeat the phone table's names, but they
            // are only labels within this table.
            tableGroup78.ReportItem = this.textBox303;
            tableGroup79.Name = "group3";
            tableGroup79.ReportItem = this.textBox304;
            tableGroup80.ReportItem = this.textBox305;
            tableGroup81.Name = "group11";
            tableGroup81.ReportItem = this.textBox306;
            tableGroup82.Name = "group10";
            tableGroup82.ReportItem = this.textBox307;
            tableGroup83.Name = "group9";
            tableGroup83.ReportItem = this.textBox308;
            // The order of the Add calls sets header positions, and it has to stay in step with
            // the column indexes used in SetCellContent above.
            this.tblLetterWiseEmployeeSummary.ColumnGroups.Add(tableGroup78);
            this.tblLetterWiseEmployeeSummary.ColumnGroups.Add(tableGroup79);
            this.tblLetterWiseEmployeeSummary.ColumnGroups.Add(tableGroup80);
            this.tblLetterWiseEmployeeSummary.ColumnGroups.Add(tableGroup81);
            this.tblLetterWiseEmployeeSummary.ColumnGroups.Add(tableGroup82);
            this.tblLetterWiseEmployeeSummary.ColumnGroups.Add(tableGroup83);
            // Headers repeat on every page the letter table spans. KeepTogether set to false below
            // lets the table break across pages.
            this.tblLetterWiseEmployeeSummary.ColumnHeadersPrintOnEveryPage = true;
            // DataSource starts as null, and the binding added above supplies the records at
            // processing time.
            this.tblLetterWiseEmployeeSummary.DataSource = null;
            // All twelve boxes are listed so the table holds both its body cells and its header
            // cells as child items.
            this.tblLetterWiseEmployeeSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox297,
            this.textBox298,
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
            // The table's top is at 20.653 cm. Its 1.445 cm design height ends at 22.098 cm, 0.602
            // cm above the email title at 8.937 in (22.700 cm).
            this.tblLetterWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.04800000041723251D), Telerik.Reporting.Drawing.Unit.Cm(20.652999877929688D));
            this.tblLetterWiseEmployeeSummary.Name = "tblLetterWiseEmployeeSummary";
            this.tblLetterWiseEmployeeSummary.NoDataMessage = "";
            // These settings style the no-data area when the bound letter collection is empty.
            // They repeat the phone table's choices.
            this.tblLetterWiseEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblLetterWiseEmployeeSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblLetterWiseEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblLetterWiseEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblLetterWiseEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblLetterWiseEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            tableGroup85.Name = "group1";
            tableGroup84.ChildGroups.Add(tableGroup85);
            // The null Grouping makes this a detail group, so the body row repeats once per letter
            // record. tableGroup85 is the static child that holds that row.
            tableGroup84.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup84.Name = "Detail";
            this.tblLetterWiseEmployeeSummary.RowGroups.Add(tableGroup84);
            // This is the same size as the phone table: the width is the sum of the columns, and
            // the height is one header row plus one 0.683 cm body row.
            this.tblLetterWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.106000900268555D), Telerik.Reporting.Drawing.Unit.Cm(1.4450000524520874D));
            this.tblLetterWiseEmployeeSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblLetterWiseEmployeeSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblLetterWiseEmployeeSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblLetterWiseEmployeeSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblLetterWiseEmployeeSummary.Style.Font.Name = "Century Gothic";
            this.tblLetterWiseEmployeeSummary.StyleName = "Normal.TableNormal";
            // 
            // textBox297
            //
            formattingRule6.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsTotal", Telerik.Reporting.FilterOperator.Equal, "True"));
            // With the filter added just above, rows of the letter table whose IsTotal equals
            // "True" render bold. The rule is separate from formattingRule5, so the two tables can
            // be styled independently.
            formattingRule6.Style.Font.Bold = true;
            // Sharing the rule across all six letter-table cells bolds a total record's full row.
            this.textBox297.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule6});
            this.textBox297.Name = "textBox297";
            // A width of 3.245 cm matches body column 0 of the letter table.
            this.textBox297.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.244999885559082D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
            this.textBox297.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox297.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox297.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox297.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox297.Style.Font.Name = "Century Gothic";
            this.textBox297.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox297.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox297.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox297.StyleName = "Normal.TableBody";
            // Each letter-table row shows the EmployeeName of its own record.
            this.textBox297.Value = "= Fields.EmployeeName";
            // 
            // textBox298
            // 
            this.textBox298.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule6});
            this.textBox298.Name = "textBox298";
            // A width of 3.36 cm matches column 2, the AverageTotalTime column.
            this.textBox298.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.359999895095825D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
            this.textBox298.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox298.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox298.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox298.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox298.Style.Font.Name = "Century Gothic";
            this.textBox298.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox298.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox298.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox298.StyleName = "Normal.TableBody";
            this.textBox298.Value = "= Fields.AverageTotalTime";
            // 
            // textBox299
            //
            this.textBox299.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule6});
            this.textBox299.Name = "textBox299";
            // A width of 2.793 cm matches column 1, the TotalSession column.
            this.textBox299.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.7929999828338623D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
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
            formattingRule6});
            this.textBox300.Name = "textBox300";
            // A width of 2.938 cm matches column 5, the AveragePerHour column.
            this.textBox300.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.937999963760376D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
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
            formattingRule6});
            this.textBox301.Name = "textBox301";
            // A width of 3.16 cm matches column 4, the AverageParkedTime column.
            this.textBox301.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.1600000858306885D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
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
            formattingRule6});
            this.textBox302.Name = "textBox302";
            // A width of 3.61 cm matches column 3, the AverageHandlingTime column.
            this.textBox302.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.609999895095825D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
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
            // txtEmployeeEmailHandlingTitle
            // 
            this.txtEmployeeEmailHandlingTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.1599999964237213D), Telerik.Reporting.Drawing.Unit.Inch(8.937000274658203D));
            // The email title sits at 0.16 in (0.406 cm) from the left and 8.937 in (22.700 cm)
            // from the top. Its 0.508 cm height ends at 23.208 cm, just above shape39 at 23.229
            // cm, which keeps the same title-to-rule spacing as the other two sections.
            this.txtEmployeeEmailHandlingTitle.Name = "txtEmployeeEmailHandlingTitle";
            this.txtEmployeeEmailHandlingTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4749999046325684D), Telerik.Reporting.Drawing.Unit.Inch(0.20000000298023224D));
            this.txtEmployeeEmailHandlingTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtEmployeeEmailHandlingTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtEmployeeEmailHandlingTitle.Style.Font.Strikeout = false;
            this.txtEmployeeEmailHandlingTitle.Style.Font.Underline = false;
            this.txtEmployeeEmailHandlingTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtEmployeeEmailHandlingTitle.Value = "Employee wise email handling summary";
            // 
            // shape39
            // 
            this.shape39.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.15299999713897705D), Telerik.Reporting.Drawing.Unit.Cm(23.229000091552734D));
            // The rule starts at x 0.153 cm and runs the same 19.558 cm as the other section
            // rules. Its 0.183 cm box ends at 23.412 cm.
            this.shape39.Name = "shape39";
            this.shape39.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape39.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.071999996900558472D));
            this.shape39.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            // The line color matches the email title, so all three section headings share one
            // color.
            this.shape39.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // txtEmployeeEmailHandlingDescription
            // 
            this.txtEmployeeEmailHandlingDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.38600000739097595D), Telerik.Reporting.Drawing.Unit.Cm(23.461999893188477D));
            // The description sits at 0.386 cm from the left and 23.462 cm from the top, 0.05 cm
            // below the rule's box. It keeps the 9 pt Century Gothic style of the other
            // descriptions.
            this.txtEmployeeEmailHandlingDescription.Name = "txtEmployeeEmailHandlingDescription";
            this.txtEmployeeEmailHandlingDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.049999237060547D), Telerik.Reporting.Drawing.Unit.Cm(1.0160000324249268D));
            this.txtEmployeeEmailHandlingDescription.Style.Font.Name = "Century Gothic";
            this.txtEmployeeEmailHandlingDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // This is static text with no leading "=", so it prints exactly as written.
            this.txtEmployeeEmailHandlingDescription.Value = "Employee wise email handlng summary description";
            // 
            // tblEmployeeEmailHandling
            // 
            this.tblEmployeeEmailHandling.Bindings.AddRange(new Telerik.Reporting.Binding[] {
            new Telerik.Reporting.Binding("DataSource", "= Fields.EmployeeWiseEmailHandlingData")});
            // The binding added above takes rows from the EmployeeWiseEmailHandlingData field of
            // the current data item. This table has four columns, 5.763 + 3.884 + 4.804 + 4.8 =
            // 19.251 cm, so it is 0.145 cm wider than the two six-column tables.
            this.tblEmployeeEmailHandling.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(5.763000011444092D)));
            this.tblEmployeeEmailHandling.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.883999824523926D)));
            this.tblEmployeeEmailHandling.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.803999900817871D)));
            this.tblEmployeeEmailHandling.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.800000190734863D)));
            // This single 0.683 cm body row has the same height as the phone and letter tables'
            // rows.
            this.tblEmployeeEmailHandling.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6830000877380371D)));
            // The body cells are placed by column index: textBox222 in column 0, textBox325 in
            // column 1, textBox323 in column 2 and textBox322 in column 3. The calls are not in
            // index order.
            this.tblEmployeeEmailHandling.Body.SetCellContent(0, 0, this.textBox222);
            this.tblEmployeeEmailHandling.Body.SetCellContent(0, 3, this.textBox322);
            this.tblEmployeeEmailHandling.Body.SetCellContent(0, 2, this.textBox323);
            this.tblEmployeeEmailHandling.Body.SetCellContent(0, 1, this.textBox325);
            // The ReportItems become headers in the order the groups are added: textBox327 over
            // column 0, textBox324 over column 1, textBox328 over column 2 and textBox329 over
            // column 3.
            tableGroup86.ReportItem = this.textBox327;
            tableGroup87.Name = "group29";
            tableGroup87.ReportItem = this.textBox324;
            tableGroup88.Name = "group3";
            tableGroup88.ReportItem = this.textBox328;
            tableGroup89.ReportItem = this.textBox329;
            // The Add order fixes which header lands over which body column, so it must stay
            // aligned with the indexes passed to SetCellContent above.
            this.tblEmployeeEmailHandling.ColumnGroups.Add(tableGroup86);
            this.tblEmployeeEmailHandling.ColumnGroups.Add(tableGroup87);
            this.tblEmployeeEmailHandling.ColumnGroups.Add(tableGroup88);
            this.tblEmployeeEmailHandling.ColumnGroups.Add(tableGroup89);
            // Headers repeat on every page this table spans, as in the other two tables.
            this.tblEmployeeEmailHandling.ColumnHeadersPrintOnEveryPage = true;
        }

#endregion
    }
}
