/*
 * Sets up the email sections of a Telerik quarterly report. It styles a contact summary table and
 * seven bound text boxes that share one total-row rule, then builds three panels for email being
 * worked on, email completed in a duration, and email handling. Each panel holds a title, a
 * coloured divider line, a short description and a table. Each of the three panel tables takes its
 * rows from a collection field of the current data item through a DataSource binding and repeats
 * one body row per record under a header row formed by its column groups. Conditional formatting
 * rules read per-row flags (IsTotal, IsMailbox) to bold total or mailbox rows and to indent the
 * rows that are not mailboxes. The method only assigns properties, so every this.* item it touches
 * must already exist when it is called, or the first access throws a NullReferenceException.
 */
namespace Dorneno.Kcs.Reports.Native
{
    /// <summary>
    /// Summary description for GeneralQuarterlyReport.
    /// </summary>
    public partial class GeneralQuarterlyReport : Telerik.Reporting.Report
    {
        /// <summary>
        /// Works section by section in a fixed order. The local table groups and formatting rules
        /// are created up front. Each panel then gets its children added, positioned and styled.
        /// Each table gets its body columns, cell placements, column groups, item list and row
        /// groups. Column widths, cell sizes and table sizes are entered as matching numbers, so a
        /// width change has to be made in the TableBodyColumn, the cell's Size and the table's Size
        /// together to keep them equal.
        /// </summary>
        private void InitializeEmailSummariesWorkingAndCompleted()
        {
            // formattingRule15 is a single instance that is added to seven text boxes below, so
            // any change to its filter or style applies to all of them at once.
            Telerik.Reporting.Drawing.FormattingRule formattingRule15 = new Telerik.Reporting.Drawing.FormattingRule();
            // tableGroup315 to 321 become the seven column groups of tblEmailHandlingSummary and
            // 322 to 323 its row groups. 324 to 328 serve tblEmailWorking, and 329 to 335 serve
            // tblCompletedEmail.
            Telerik.Reporting.TableGroup tableGroup315 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup316 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup317 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup318 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup319 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup320 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup321 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup322 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup323 = new Telerik.Reporting.TableGroup();
            // formattingRule16 and formattingRule17 test IsMailbox against opposite values, so on
            // any row at most one of them matches. Rule 17 goes on all seven handling cells, while
            // rule 16 goes only on the first column.
            Telerik.Reporting.Drawing.FormattingRule formattingRule16 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule17 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.TableGroup tableGroup324 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup325 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup326 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup327 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup328 = new Telerik.Reporting.TableGroup();
            // formattingRule18 repeats the bold-on-total rule as a separate instance for
            // tblEmailWorking's cells, so it can be changed without affecting the cells that use
            // formattingRule15.
            Telerik.Reporting.Drawing.FormattingRule formattingRule18 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.TableGroup tableGroup329 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup330 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup331 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup332 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup333 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup334 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup335 = new Telerik.Reporting.TableGroup();
            // Bottom is set explicitly, so the Default value of None governs only the other three
            // sides and the table draws a single solid line along its bottom edge.
            this.tblEmailContactSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblEmailContactSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblEmailContactSummary.Style.Font.Name = "Century Gothic";
            this.tblEmailContactSummary.StyleName = "Normal.TableNormal";
            // The filter is checked for each row of the bound data. A row whose IsTotal field
            // equals True gets a bold font, and every other row keeps the normal weight.
            formattingRule15.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsTotal", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule15.Style.Font.Bold = true;
            // The same rule instance goes on each of these seven cells, so a total row is bold
            // across its whole width rather than in a single column.
            this.textBox215.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule15});
            this.textBox215.Name = "textBox215";
            // A height of about 0.683 cm is shared by every body cell and body row in this method;
            // only the width differs from cell to cell.
            this.textBox215.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(6.885183811187744D), Telerik.Reporting.Drawing.Unit.Cm(0.6826253533363342D));
            // A light grey solid bottom border, with the other sides transparent and borderless,
            // draws one divider line under each row. The same four border settings repeat on every
            // data cell that follows.
            this.textBox215.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox215.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox215.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox215.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox215.Style.Font.Name = "Century Gothic";
            // Only this left-aligned text cell gets 0.1 inch of left padding, which keeps the
            // mailbox name off the cell edge; the numeric cells that follow are centred instead.
            this.textBox215.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox215.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox215.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox215.StyleName = "Normal.TableBody";
            // Shows the Mailbox field of the current row. The next six cells bind Column4,
            // Column2, Column1, Worked, Column3 and Column5, in the order they are set up here.
            this.textBox215.Value = "= Fields.Mailbox";
            this.textBox223.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule15});
            this.textBox223.Name = "textBox223";
            // From here on the cells are centred horizontally and vertically and carry the same
            // divider border; only the width and the bound field change between them.
            this.textBox223.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.04815411567688D), Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979D));
            this.textBox223.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox223.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox223.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox223.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox223.Style.Font.Name = "Century Gothic";
            this.textBox223.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox223.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox223.StyleName = "Normal.TableBody";
            this.textBox223.Value = "= Fields.Column4";
            this.textBox224.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule15});
            this.textBox224.Name = "textBox224";
            this.textBox224.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.121279716491699D), Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979D));
            this.textBox224.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox224.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox224.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox224.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox224.Style.Font.Name = "Century Gothic";
            this.textBox224.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox224.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox224.StyleName = "Normal.TableBody";
            this.textBox224.Value = "= Fields.Column2";
            this.textBox225.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule15});
            this.textBox225.Name = "textBox225";
            this.textBox225.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.327655076980591D), Telerik.Reporting.Drawing.Unit.Cm(0.6826253533363342D));
            this.textBox225.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox225.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox225.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox225.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox225.Style.Font.Name = "Century Gothic";
            this.textBox225.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox225.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox225.StyleName = "Normal.TableBody";
            this.textBox225.Value = "= Fields.Column1";
            this.textBox226.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule15});
            this.textBox226.Name = "textBox226";
            this.textBox226.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.3064897060394287D), Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979D));
            this.textBox226.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox226.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox226.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox226.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox226.Style.Font.Name = "Century Gothic";
            this.textBox226.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox226.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox226.StyleName = "Normal.TableBody";
            this.textBox226.Value = "= Fields.Worked";
            this.textBox247.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule15});
            this.textBox247.Name = "textBox247";
            // Widths in this group run from 1.767 cm to 2.328 cm; this cell is the one set to a
            // round 2 cm.
            this.textBox247.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2D), Telerik.Reporting.Drawing.Unit.Cm(0.6826253533363342D));
            this.textBox247.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox247.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox247.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox247.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox247.Style.Font.Name = "Century Gothic";
            this.textBox247.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox247.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox247.StyleName = "Normal.TableBody";
            this.textBox247.Value = "= Fields.Column3";
            this.textBox248.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule15});
            this.textBox248.Name = "textBox248";
            this.textBox248.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.7671661376953125D), Telerik.Reporting.Drawing.Unit.Cm(0.6826253533363342D));
            this.textBox248.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox248.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox248.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox248.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox248.Style.Font.Name = "Century Gothic";
            this.textBox248.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox248.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox248.StyleName = "Normal.TableBody";
            this.textBox248.Value = "= Fields.Column5";
            // The panel groups the title, line, description and table so they are placed and sized
            // together. The Locations set below for these children are measured from the panel's
            // top-left corner, not from the report.
            this.panelEmailHandlingSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtEmailHandlingDescription,
            this.txtEmailHandlingTitle,
            this.shape27,
            this.tblEmailHandlingSummary});
            // Placed 13.719 inches down, below the other two panels. The working panel starts at
            // 7.617 in and the completed panel at 9.507 in, each about 1.714 in (4.3526 cm) tall,
            // so the completed panel ends near 11.22 in and this panel starts about 2.5 in lower.
            this.panelEmailHandlingSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(13.719435691833496D));
            this.panelEmailHandlingSummary.Name = "panelEmailHandlingSummary";
            // 19.558 cm is 7.7 inches, the width shared by all three panels and their divider
            // lines. The 4.4 cm height holds the table described below with room to spare.
            this.panelEmailHandlingSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Cm(4.399998188018799D));
            // Starts 0.979 cm down, just under the divider line, which runs from 0.762 cm to about
            // 0.945 cm (0.072 inch is 0.183 cm). It is 1.016 cm tall, so it ends near 1.995 cm,
            // above the table at 2.4 cm.
            this.txtEmailHandlingDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(0.9789583086967468D));
            this.txtEmailHandlingDescription.Name = "txtEmailHandlingDescription";
            this.txtEmailHandlingDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtEmailHandlingDescription.Style.Font.Name = "Century Gothic";
            this.txtEmailHandlingDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // The value is HTML markup. The inner span's 9pt size overrides the outer 13px one for
            // the text, which matches the 9 point Font.Size set just above.
            this.txtEmailHandlingDescription.Value = "<span style=\"font-size: 13px\"><span style=\"font-size: 9pt\">Email section descrip" +
                "tion</span></span>";
            // The title box spans 0.0833 to 0.2833 inch down (about 0.72 cm), ending just above
            // the divider line at 0.762 cm. Bottom vertical alignment keeps the text close to that
            // line.
            this.txtEmailHandlingTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.0833333358168602D));
            this.txtEmailHandlingTitle.Name = "txtEmailHandlingTitle";
            this.txtEmailHandlingTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            // This RGB colour is repeated for the divider line below and for the other two panels'
            // titles and lines. Changing the accent colour means editing all six of these
            // assignments.
            this.txtEmailHandlingTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtEmailHandlingTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtEmailHandlingTitle.Style.Font.Strikeout = false;
            this.txtEmailHandlingTitle.Style.Font.Underline = false;
            this.txtEmailHandlingTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtEmailHandlingTitle.Value = "Email handling summary";
            this.shape27.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7619996666908264D));
            this.shape27.Name = "shape27";
            // An east-west line shape draws a horizontal rule across the full 7.7 inch panel
            // width, separating the title from the description.
            this.shape27.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape27.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape27.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape27.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // When the report is processed, the table's DataSource is taken from the
            // EmailMailboxSummary field of the current data item, and each element of that
            // collection produces one detail row. The DataSource = null further down is only the
            // static value that this binding replaces.
            this.tblEmailHandlingSummary.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.EmailMailboxSummary"));
            // Seven body columns in left-to-right order. Their widths add up to 19.3486 cm (7.6514
            // + 1.9498 + 1.7096 + 1.5876 + 2.0490 + 2.2009 + 2.2003), which is the table width set
            // below.
            this.tblEmailHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(7.65140438079834D)));
            this.tblEmailHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.9498025178909302D)));
            this.tblEmailHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.7095999717712402D)));
            this.tblEmailHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.5875695943832397D)));
            this.tblEmailHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.0490474700927734D)));
            this.tblEmailHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.2009172439575195D)));
            this.tblEmailHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.200287103652954D)));
            this.tblEmailHandlingSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826255917549133D)));
            // Cells are placed by their (row, column) indexes, not by call order. Column 0 is
            // MailboxPerAnswer, 1 TimeInInbox, 2 WithInStardard, 3 OutsideStandard, 4
            // HandlingTime, 5 ParkedTime and 6 TotalDuration. Each cell's width equals its
            // column's width.
            this.tblEmailHandlingSummary.Body.SetCellContent(0, 0, this.textBox228);
            this.tblEmailHandlingSummary.Body.SetCellContent(0, 4, this.textBox229);
            this.tblEmailHandlingSummary.Body.SetCellContent(0, 3, this.textBox230);
            this.tblEmailHandlingSummary.Body.SetCellContent(0, 2, this.textBox231);
            this.tblEmailHandlingSummary.Body.SetCellContent(0, 1, this.textBox232);
            this.tblEmailHandlingSummary.Body.SetCellContent(0, 6, this.textBox234);
            this.tblEmailHandlingSummary.Body.SetCellContent(0, 5, this.textBox235);
            // Each column group's ReportItem becomes the header cell of one column. The groups are
            // added below in the same order as the body columns, so the Nth group heads the Nth
            // column.
            tableGroup315.ReportItem = this.textBox237;
            tableGroup316.Name = "group3";
            tableGroup316.ReportItem = this.textBox238;
            tableGroup317.Name = "group2";
            tableGroup317.ReportItem = this.textBox239;
            tableGroup318.Name = "group";
            tableGroup318.ReportItem = this.textBox240;
            tableGroup319.ReportItem = this.textBox241;
            tableGroup320.Name = "group11";
            tableGroup320.ReportItem = this.textBox242;
            tableGroup321.Name = "group10";
            tableGroup321.ReportItem = this.textBox243;
            // Adding or removing a column means changing the body column list, the SetCellContent
            // calls and this group list together, so the header groups and body columns stay the
            // same in count and order.
            this.tblEmailHandlingSummary.ColumnGroups.Add(tableGroup315);
            this.tblEmailHandlingSummary.ColumnGroups.Add(tableGroup316);
            this.tblEmailHandlingSummary.ColumnGroups.Add(tableGroup317);
            this.tblEmailHandlingSummary.ColumnGroups.Add(tableGroup318);
            this.tblEmailHandlingSummary.ColumnGroups.Add(tableGroup319);
            this.tblEmailHandlingSummary.ColumnGroups.Add(tableGroup320);
            this.tblEmailHandlingSummary.ColumnGroups.Add(tableGroup321);
            // No static data is attached here; the rows come only from the DataSource binding
            // added above.
            this.tblEmailHandlingSummary.DataSource = null;
            // Every body cell and header item is also listed as a child of the table. There are
            // fourteen here: seven body cells and seven header items.
            this.tblEmailHandlingSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox228,
            this.textBox229,
            this.textBox230,
            this.textBox231,
            this.textBox232,
            this.textBox234,
            this.textBox235,
            this.textBox237,
            this.textBox238,
            this.textBox239,
            this.textBox240,
            this.textBox241,
            this.textBox242,
            this.textBox243});
            // KeepTogether set to false lets the table break across pages instead of moving whole
            // to the next page when it does not fit in the space left.
            this.tblEmailHandlingSummary.KeepTogether = false;
            // Placed 2.4 cm down in the panel. With the 1.4446 cm height set below, it ends at
            // 3.8446 cm, about 0.555 cm above the 4.4 cm panel bottom.
            this.tblEmailHandlingSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.07911144942045212D), Telerik.Reporting.Drawing.Unit.Cm(2.399998188018799D));
            this.tblEmailHandlingSummary.Name = "tblEmailHandlingSummary";
            this.tblEmailHandlingSummary.NoDataMessage = "";
            // NoDataStyle governs only how the table's no-data message is drawn; it has no effect
            // when the bound collection has rows.
            this.tblEmailHandlingSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblEmailHandlingSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblEmailHandlingSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblEmailHandlingSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblEmailHandlingSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblEmailHandlingSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // The row side has one Detail group that holds a single child, group1, and that child
            // is the group the body row belongs to.
            tableGroup322.Name = "group1";
            tableGroup323.ChildGroups.Add(tableGroup322);
            // A Grouping with a null expression does not merge records, so each element of
            // EmailMailboxSummary gets its own row.
            tableGroup323.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup323.Name = "Detail";
            this.tblEmailHandlingSummary.RowGroups.Add(tableGroup323);
            // The 19.3486 cm width equals the column sum. Placed 0.079 cm from the panel's left
            // edge, the table ends at about 19.428 cm, inside the 19.558 cm panel.
            this.tblEmailHandlingSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.348628997802734D), Telerik.Reporting.Drawing.Unit.Cm(1.444625735282898D));
            this.tblEmailHandlingSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblEmailHandlingSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblEmailHandlingSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblEmailHandlingSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblEmailHandlingSummary.Style.Font.Name = "Century Gothic";
            this.tblEmailHandlingSummary.StyleName = "Normal.TableNormal";
            // Rows whose IsMailbox field is False get 1 cm of left padding in the first column
            // instead of the cell's base 0.1 inch, which indents them relative to mailbox rows.
            formattingRule16.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsMailbox", Telerik.Reporting.FilterOperator.Equal, "False"));
            formattingRule16.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Cm(1D);
            // Rows whose IsMailbox field is True are bold. This is the only rule on the six
            // numeric cells, so a mailbox row is bold across all seven columns.
            formattingRule17.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsMailbox", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule17.Style.Font.Bold = true;
            // The first column takes both rules. Mailbox rows are bold with 0.1 inch padding;
            // other rows keep the normal weight with 1 cm padding. A row whose IsMailbox is
            // neither True nor False matches neither rule and keeps the base style.
            this.textBox228.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule16,
            formattingRule17});
            this.textBox228.Name = "textBox228";
            // The width of 7.6514 cm equals body column 0, and the 0.6826 cm height equals the
            // body row height added above.
            this.textBox228.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.651404857635498D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox228.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox228.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox228.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox228.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox228.Style.Font.Name = "Century Gothic";
            this.textBox228.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox228.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox228.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox228.StyleName = "Normal.TableBody";
            this.textBox228.Value = "= Fields.MailboxPerAnswer";
            // This cell and the five after it carry only the mailbox rule, so rows that are not
            // mailboxes keep normal weight and no extra indentation in the numeric columns.
            this.textBox229.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule17});
            this.textBox229.Name = "textBox229";
            this.textBox229.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.049046516418457D), Telerik.Reporting.Drawing.Unit.Cm(0.6826255917549133D));
            this.textBox229.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox229.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox229.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox229.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox229.Style.Font.Name = "Century Gothic";
            this.textBox229.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox229.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox229.StyleName = "Normal.TableBody";
            // This cell sits in column 4 according to the SetCellContent calls, and its 2.049 cm
            // width matches that column.
            this.textBox229.Value = "= Fields.HandlingTime";
            this.textBox230.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule17});
            this.textBox230.Name = "textBox230";
            this.textBox230.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.5875699520111084D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox230.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox230.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox230.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox230.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox230.Style.Font.Name = "Century Gothic";
            this.textBox230.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox230.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox230.StyleName = "Normal.TableBody";
            this.textBox230.Value = "= Fields.OutsideStandard";
            this.textBox231.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule17});
            this.textBox231.Name = "textBox231";
            this.textBox231.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.7095996141433716D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox231.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox231.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox231.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox231.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox231.Style.Font.Name = "Century Gothic";
            this.textBox231.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox231.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox231.StyleName = "Normal.TableBody";
            // Field expressions are resolved by name when the report runs, so renaming the data
            // property means changing this text to the same spelling.
            this.textBox231.Value = "= Fields.WithInStardard";
            this.textBox232.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule17});
            this.textBox232.Name = "textBox232";
            this.textBox232.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.9498015642166138D), Telerik.Reporting.Drawing.Unit.Cm(0.6826257109642029D));
            this.textBox232.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox232.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox232.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox232.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox232.Style.Font.Name = "Century Gothic";
            this.textBox232.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox232.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox232.StyleName = "Normal.TableBody";
            this.textBox232.Value = "= Fields.TimeInInbox";
            this.textBox234.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule17});
            this.textBox234.Name = "textBox234";
            this.textBox234.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.200286388397217D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox234.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox234.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox234.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox234.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox234.Style.Font.Name = "Century Gothic";
            this.textBox234.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox234.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox234.StyleName = "Normal.TableBody";
            this.textBox234.Value = "= Fields.TotalDuration";
            this.textBox235.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule17});
            this.textBox235.Name = "textBox235";
            this.textBox235.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.2009174823760986D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox235.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox235.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox235.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox235.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox235.Style.Font.Name = "Century Gothic";
            this.textBox235.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox235.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox235.StyleName = "Normal.TableBody";
            this.textBox235.Value = "= Fields.ParkedTime";
            // The second panel repeats the layout of the handling panel: title, divider line,
            // description, then a three-column table.
            this.panelEmailWorking.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtEmailWorkingDescription,
            this.txtEmailWorkingTitle,
            this.shape26,
            this.tblEmailWorking});
            // This is the highest of the three panels, starting 7.617 inches down. Its 4.3526 cm
            // (about 1.714 in) height ends it near 9.331 in, leaving about 0.176 in before the
            // completed-email panel at 9.507 in.
            this.panelEmailWorking.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(7.6170735359191895D));
            this.panelEmailWorking.Name = "panelEmailWorking";
            this.panelEmailWorking.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Cm(4.352631568908691D));
            this.txtEmailWorkingDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(0.9789583086967468D));
            this.txtEmailWorkingDescription.Name = "txtEmailWorkingDescription";
            this.txtEmailWorkingDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtEmailWorkingDescription.Style.Font.Name = "Century Gothic";
            this.txtEmailWorkingDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtEmailWorkingDescription.Value = "<span style=\"font-size: 13px\"><span style=\"font-size: 9pt\">Email working section" +
                " description</span></span>";
            this.txtEmailWorkingTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.0833333358168602D));
            this.txtEmailWorkingTitle.Name = "txtEmailWorkingTitle";
            this.txtEmailWorkingTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtEmailWorkingTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtEmailWorkingTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtEmailWorkingTitle.Style.Font.Strikeout = false;
            this.txtEmailWorkingTitle.Style.Font.Underline = false;
            this.txtEmailWorkingTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtEmailWorkingTitle.Value = "Working on Email";
            this.shape26.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7619996666908264D));
            this.shape26.Name = "shape26";
            this.shape26.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape26.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape26.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape26.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // Rows come from the EmailWorkingTableData field of the current data item, with one
            // body row rendered per element.
            this.tblEmailWorking.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.EmailWorkingTableData"));
            // Three columns summing to 19.2138 cm (10.5893 + 4.8465 + 3.7780), the table width set
            // below. The cells run Mailbox, TotalInbox, TotalParked from left to right.
            this.tblEmailWorking.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(10.589349746704102D)));
            this.tblEmailWorking.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.846489906311035D)));
            this.tblEmailWorking.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.7780003547668457D)));
            this.tblEmailWorking.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979D)));
            this.tblEmailWorking.Body.SetCellContent(0, 0, this.textBox208);
            this.tblEmailWorking.Body.SetCellContent(0, 1, this.textBox212);
            this.tblEmailWorking.Body.SetCellContent(0, 2, this.textBox210);
            // Three header groups in column order. These three header items and the body row's
            // three cells are the six items listed just after.
            tableGroup324.ReportItem = this.textBox217;
            tableGroup325.Name = "group2";
            tableGroup325.ReportItem = this.textBox219;
            tableGroup326.Name = "group24";
            tableGroup326.ReportItem = this.textBox211;
            this.tblEmailWorking.ColumnGroups.Add(tableGroup324);
            this.tblEmailWorking.ColumnGroups.Add(tableGroup325);
            this.tblEmailWorking.ColumnGroups.Add(tableGroup326);
            this.tblEmailWorking.DataSource = null;
            this.tblEmailWorking.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox208,
            this.textBox212,
            this.textBox210,
            this.textBox217,
            this.textBox219,
            this.textBox211});
            this.tblEmailWorking.KeepTogether = false;
            // Placed 2.1526 cm down in the panel, so with its 1.4446 cm height the table ends at
            // 3.5972 cm, inside the 4.3526 cm panel. The completed-email table uses the same
            // position.
            this.tblEmailWorking.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.08686032891273499D), Telerik.Reporting.Drawing.Unit.Cm(2.1526334285736084D));
            this.tblEmailWorking.Name = "tblEmailWorking";
            this.tblEmailWorking.NoDataMessage = "";
            this.tblEmailWorking.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblEmailWorking.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblEmailWorking.NoDataStyle.Font.Name = "Century Gothic";
            this.tblEmailWorking.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblEmailWorking.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblEmailWorking.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // Same structure as the handling table: a Detail group with a null grouping repeats
            // the single body row for each record.
            tableGroup327.Name = "group1";
            tableGroup328.ChildGroups.Add(tableGroup327);
            tableGroup328.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup328.Name = "Detail";
            this.tblEmailWorking.RowGroups.Add(tableGroup328);
            this.tblEmailWorking.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.21384048461914D), Telerik.Reporting.Drawing.Unit.Cm(1.4446254968643188D));
            this.tblEmailWorking.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblEmailWorking.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblEmailWorking.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblEmailWorking.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblEmailWorking.Style.Font.Name = "Century Gothic";
            this.tblEmailWorking.StyleName = "Normal.TableNormal";
            // Rows whose IsTotal field equals True are bold. The rule goes on all three cells, so
            // a total line is bold from end to end.
            formattingRule18.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsTotal", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule18.Style.Font.Bold = true;
            this.textBox208.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule18});
            this.textBox208.Name = "textBox208";
            this.textBox208.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(10.589350700378418D), Telerik.Reporting.Drawing.Unit.Cm(0.6826253533363342D));
            this.textBox208.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox208.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox208.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox208.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox208.Style.Font.Name = "Century Gothic";
            // The left-aligned text column gets 0.1 inch of padding, while the two count columns
            // are centred.
            this.textBox208.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox208.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox208.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox208.StyleName = "Normal.TableBody";
            this.textBox208.Value = "= Fields.Mailbox";
            this.textBox212.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule18});
            this.textBox212.Name = "textBox212";
            this.textBox212.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.846489429473877D), Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979D));
            this.textBox212.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox212.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox212.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox212.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox212.Style.Font.Name = "Century Gothic";
            this.textBox212.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox212.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox212.StyleName = "Normal.TableBody";
            this.textBox212.Value = "= Fields.TotalInbox";
            this.textBox210.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule18});
            this.textBox210.Name = "textBox210";
            this.textBox210.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.7780003547668457D), Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979D));
            this.textBox210.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox210.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox210.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox210.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox210.Style.Font.Name = "Century Gothic";
            this.textBox210.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox210.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox210.StyleName = "Normal.TableBody";
            this.textBox210.Value = "= Fields.TotalParked";
            // The third panel again has a title, divider, description and table, here a
            // five-column table bound to completed-email data.
            this.panelCompletedEmail.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtCompletedEmailDescription,
            this.txtCompletedEmailTitle,
            this.shape39,
            this.tblCompletedEmail});
            // Offset 0.00625 inch from the left, while the other two panels sit at 0. The top at
            // 9.5068 inches places it between the working panel, which ends near 9.331 in, and the
            // handling panel, which starts at 13.719 in.
            this.panelCompletedEmail.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.00624898262321949D), Telerik.Reporting.Drawing.Unit.Inch(9.5068359375D));
            this.panelCompletedEmail.Name = "panelCompletedEmail";
            this.panelCompletedEmail.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Cm(4.352631568908691D));
            this.txtCompletedEmailDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(0.9789583086967468D));
            this.txtCompletedEmailDescription.Name = "txtCompletedEmailDescription";
            this.txtCompletedEmailDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtCompletedEmailDescription.Style.Font.Name = "Century Gothic";
            this.txtCompletedEmailDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtCompletedEmailDescription.Value = "<span style=\"font-size: 13px\"><span style=\"font-size: 9pt\">Email working section " +
                "description</span></span>";
            this.txtCompletedEmailTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.0833333358168602D));
            this.txtCompletedEmailTitle.Name = "txtCompletedEmailTitle";
            this.txtCompletedEmailTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtCompletedEmailTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtCompletedEmailTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtCompletedEmailTitle.Style.Font.Strikeout = false;
            this.txtCompletedEmailTitle.Style.Font.Underline = false;
            this.txtCompletedEmailTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtCompletedEmailTitle.Value = "Completed Email in duration";
            this.shape39.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7619996666908264D));
            this.shape39.Name = "shape39";
            this.shape39.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape39.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape39.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape39.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // Rows come from EmailCompletedInDurationTableData, and each element gives one detail
            // row.
            this.tblCompletedEmail.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.EmailCompletedInDurationTableData"));
            // Five columns summing to 19.2346 cm (7.4990 + 2.9737 + 3.1532 + 2.9737 + 2.6350),
            // which matches the table width set below.
            this.tblCompletedEmail.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(7.499016284942627D)));
            this.tblCompletedEmail.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.9736666679382324D)));
            this.tblCompletedEmail.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.1531577110290527D)));
            this.tblCompletedEmail.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.9736695289611816D)));
            this.tblCompletedEmail.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.635000228881836D)));
            this.tblCompletedEmail.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979D)));
            // Body cells by column index: 0 is textBox213, 1 textBox373, 2 textBox216, 3
            // textBox218 and 4 textBox221. The call order differs from the column order, so read
            // the second argument to find a cell's column.
            this.tblCompletedEmail.Body.SetCellContent(0, 0, this.textBox213);
            this.tblCompletedEmail.Body.SetCellContent(0, 2, this.textBox216);
            this.tblCompletedEmail.Body.SetCellContent(0, 3, this.textBox218);
            this.tblCompletedEmail.Body.SetCellContent(0, 4, this.textBox221);
            this.tblCompletedEmail.Body.SetCellContent(0, 1, this.textBox373);
            // Header groups in column order: textBox220, textBox372, textBox222, textBox227 and
            // textBox251 head columns 0 to 4.
            tableGroup329.ReportItem = this.textBox220;
            tableGroup330.Name = "group30";
            tableGroup330.ReportItem = this.textBox372;
            tableGroup331.Name = "group2";
            tableGroup331.ReportItem = this.textBox222;
            tableGroup332.Name = "group24";
            tableGroup332.ReportItem = this.textBox227;
            tableGroup333.Name = "group28";
            tableGroup333.ReportItem = this.textBox251;
            this.tblCompletedEmail.ColumnGroups.Add(tableGroup329);
            this.tblCompletedEmail.ColumnGroups.Add(tableGroup330);
            this.tblCompletedEmail.ColumnGroups.Add(tableGroup331);
            this.tblCompletedEmail.ColumnGroups.Add(tableGroup332);
            this.tblCompletedEmail.ColumnGroups.Add(tableGroup333);
            this.tblCompletedEmail.DataSource = null;
            // All ten text boxes, five body cells and five header items, are registered as
            // children of the table.
            this.tblCompletedEmail.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox213,
            this.textBox216,
            this.textBox218,
            this.textBox221,
            this.textBox220,
            this.textBox222,
            this.textBox227,
            this.textBox251,
            this.textBox373,
            this.textBox372});
            this.tblCompletedEmail.KeepTogether = false;
            // Same position as the working table, 2.1526 cm down, so this table ends at 3.5972 cm
            // inside the 4.3526 cm panel. Its 19.2345 cm width, starting at 0.0869 cm, ends near
            // 19.321 cm, inside the 19.558 cm panel.
            this.tblCompletedEmail.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.08686032891273499D), Telerik.Reporting.Drawing.Unit.Cm(2.1526334285736084D));
            this.tblCompletedEmail.Name = "tblCompletedEmail";
            this.tblCompletedEmail.NoDataMessage = "";
            this.tblCompletedEmail.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblCompletedEmail.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblCompletedEmail.NoDataStyle.Font.Name = "Century Gothic";
            this.tblCompletedEmail.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblCompletedEmail.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblCompletedEmail.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // A Detail row group with a null grouping and a single child group, as in the other
            // two tables, so each record gets one body row.
            tableGroup334.Name = "group1";
            tableGroup335.ChildGroups.Add(tableGroup334);
            tableGroup335.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup335.Name = "Detail";
            this.tblCompletedEmail.RowGroups.Add(tableGroup335);
            // The width equals the five column widths added together, and the 1.4446 cm height is
            // the same as the working table's.
            this.tblCompletedEmail.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.23451042175293D), Telerik.Reporting.Drawing.Unit.Cm(1.4446254968643188D));
            // Light grey colours the table's bottom edge, the same grey as the row dividers drawn
            // by the cells styled earlier in this method.
            this.tblCompletedEmail.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
        }
    }
}
