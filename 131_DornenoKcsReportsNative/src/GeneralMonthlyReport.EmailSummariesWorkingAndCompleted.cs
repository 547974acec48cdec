/*
 * Lays out three email sections of the monthly report and finishes the email handling summary
 * table by setting properties on Telerik Reporting items held in fields of the partial report
 * class. InitializeEmailSummariesWorkingAndCompleted first creates, as locals, every table group
 * and formatting rule it needs. It then configures each table in turn: its column widths, its
 * single body row, the text box in each cell, a header item per column group, and a detail row
 * group that repeats the body row once per record. Each of the three section panels stacks a
 * coloured title, a horizontal rule, a description text and a table, and each section table gets
 * its rows at processing time through a DataSource binding to a collection field of the report's
 * data. Mailbox rows and total rows are picked out in bold by conditional formatting rules that
 * several cells of a table share.
 */
namespace Dorneno.Kcs.Reports.Native
{
    public partial class GeneralMonthlyReport : Telerik.Reporting.Report
    {
        /// <summary>
        /// Only sets properties on, and wires together, items that are already instances in fields
        /// of this class. Every this.X it touches must therefore be assigned before it runs, or the
        /// first access throws a NullReferenceException. It also has to run before the report is
        /// processed so the layout is complete.
        /// </summary>
        private void InitializeEmailSummariesWorkingAndCompleted()
        {
            // Each TableGroup created here ends up either as a column header group or as a row
            // group of exactly one table below. Each FormattingRule is attached to the cells of
            // one table. None of them is stored in a field, so after this method returns they are
            // reachable only through the collections they were added to.
            Telerik.Reporting.TableGroup tableGroup121 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup122 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.Drawing.FormattingRule formattingRule4 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule5 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.TableGroup tableGroup123 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup124 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup125 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup126 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup127 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup128 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup129 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup130 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup131 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.Drawing.FormattingRule formattingRule6 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.TableGroup tableGroup132 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup133 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup134 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup135 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup136 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.Drawing.FormattingRule formattingRule7 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.TableGroup tableGroup137 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup138 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup139 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup140 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup141 = new Telerik.Reporting.TableGroup();
            // tableGroup121 is given a null grouping expression, which makes it the detail group.
            // The table's body row is then repeated once for each record in the table's data.
            // group1 is attached as its child, nested inside the detail group.
            tableGroup122.Name = "group1";
            tableGroup121.ChildGroups.Add(tableGroup122);
            tableGroup121.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup121.Name = "Detail";
            // The row group only takes effect once it is in RowGroups; without it the body row
            // would not be tied to the records of the data source.
            this.tblEmailHandlingSummary.RowGroups.Add(tableGroup121);
            // The width equals the sum of the seven cell widths set below: 7.6514 + 2.0490 +
            // 1.5876 + 1.7096 + 1.9498 + 2.2003 + 2.2009 = 19.3486 cm. A cell width changed
            // without changing this value would leave the table and its cells out of step.
            this.tblEmailHandlingSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.348628997802734D), Telerik.Reporting.Drawing.Unit.Cm(1.4446257352828979D));
            // Border settings: every side defaults to no border in a transparent colour, and then
            // only the bottom is made a solid light-grey line. The table and each cell below use
            // the same pair of settings, so rows are separated by thin horizontal rules and there
            // are no vertical lines.
            this.tblEmailHandlingSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblEmailHandlingSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblEmailHandlingSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblEmailHandlingSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblEmailHandlingSummary.Style.Font.Name = "Century Gothic";
            this.tblEmailHandlingSummary.StyleName = "Normal.TableNormal";
            // formattingRule4 matches rows whose IsMailbox field equals False and widens the left
            // padding to 1 cm. Rows that are not mailbox rows are therefore indented under their
            // mailbox row in the first column. Example: the normal padding of textBox228 is 0.1
            // inch, about 0.254 cm, so a matching row starts roughly 0.75 cm further to the right.
            formattingRule4.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsMailbox", Telerik.Reporting.FilterOperator.Equal, "False"));
            formattingRule4.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Cm(1D);
            // formattingRule5 tests the opposite value of IsMailbox and only sets bold. The two
            // rules therefore cannot both match the same row, and a mailbox row is shown bold in
            // every cell that carries this rule.
            formattingRule5.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsMailbox", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule5.Style.Font.Bold = true;
            // Only the first column gets both rules: the indent for non-mailbox rows and bold for
            // mailbox rows. The six cells after it carry only formattingRule5, so they turn bold
            // on mailbox rows but are never indented.
            this.textBox228.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule4,
                        formattingRule5});
            this.textBox228.Name = "textBox228";
            // The width of 7.6514 cm is the first column's share of the table's 19.3486 cm. The
            // height of 0.6826 cm is the same body row height used by the other tables in this
            // method.
            this.textBox228.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.651404857635498D), Telerik.Reporting.Drawing.Unit.Cm(0.68262565135955811D));
            this.textBox228.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox228.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox228.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox228.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox228.Style.Font.Name = "Century Gothic";
            // This is the padding every row gets by default. On rows where IsMailbox is False,
            // formattingRule4 replaces it with 1 cm.
            this.textBox228.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox228.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox228.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox228.StyleName = "Normal.TableBody";
            // The leading = marks the value as an expression that is evaluated for each record.
            // The section titles further down have no =, so they are shown as literal text.
            this.textBox228.Value = "= Fields.MailboxPerAnswer";
            // This cell and the five after it share the same formattingRule5 instance. A change to
            // that rule's filter or style changes all seven cells of the table at once.
            this.textBox229.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule5});
            this.textBox229.Name = "textBox229";
            // The cells from here on are centred, unlike the left-aligned first column. Each width
            // is its column's share of the table width summed above.
            this.textBox229.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.0490465164184571D), Telerik.Reporting.Drawing.Unit.Cm(0.68262559175491333D));
            this.textBox229.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox229.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox229.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox229.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox229.Style.Font.Name = "Century Gothic";
            this.textBox229.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox229.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox229.StyleName = "Normal.TableBody";
            this.textBox229.Value = "= Fields.HandlingTime";
            this.textBox230.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule5});
            this.textBox230.Name = "textBox230";
            this.textBox230.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.5875699520111084D), Telerik.Reporting.Drawing.Unit.Cm(0.68262565135955811D));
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
                        formattingRule5});
            this.textBox231.Name = "textBox231";
            this.textBox231.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.7095996141433716D), Telerik.Reporting.Drawing.Unit.Cm(0.68262565135955811D));
            this.textBox231.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox231.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox231.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox231.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox231.Style.Font.Name = "Century Gothic";
            this.textBox231.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox231.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox231.StyleName = "Normal.TableBody";
            // The expression names the data member exactly as written here. The records bound to
            // this table must expose a member with this same spelling for the cell to show a
            // value.
            this.textBox231.Value = "= Fields.WithInStardard";
            this.textBox232.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule5});
            this.textBox232.Name = "textBox232";
            this.textBox232.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.9498015642166138D), Telerik.Reporting.Drawing.Unit.Cm(0.68262571096420288D));
            this.textBox232.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox232.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox232.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox232.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox232.Style.Font.Name = "Century Gothic";
            this.textBox232.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox232.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox232.StyleName = "Normal.TableBody";
            // TimeInInbox, TotalDuration and ParkedTime fill the last three cells. Their widths of
            // 1.9498, 2.2003 and 2.2009 cm close the sum to 19.3486 cm.
            this.textBox232.Value = "= Fields.TimeInInbox";
            this.textBox234.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule5});
            this.textBox234.Name = "textBox234";
            this.textBox234.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.2002863883972168D), Telerik.Reporting.Drawing.Unit.Cm(0.68262565135955811D));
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
                        formattingRule5});
            this.textBox235.Name = "textBox235";
            this.textBox235.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.2009174823760986D), Telerik.Reporting.Drawing.Unit.Cm(0.68262565135955811D));
            this.textBox235.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox235.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox235.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox235.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox235.Style.Font.Name = "Century Gothic";
            this.textBox235.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox235.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox235.StyleName = "Normal.TableBody";
            this.textBox235.Value = "= Fields.ParkedTime";
            // The contact summary panel holds four children: description, title, rule line and
            // table. Their Locations below are measured from the panel, so the whole section can
            // be moved by changing only the panel's Location.
            this.panelEmailContactSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                        this.txtEmailContactSummaryDescription,
                        this.txtEmailContactSummary,
                        this.shape28,
                        this.tblEmailContactSummary});
            // The panel's top is 11.2992 inch from the top of its container. The completed panel
            // above it starts at 9.3307 inch and is 4.3526 cm, about 1.7136 inch, high, so it ends
            // near 11.0443 inch and the two do not overlap. The width of 19.558 cm is the same for
            // all three panels and for their rule lines.
            this.panelEmailContactSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.017407227307558060D), Telerik.Reporting.Drawing.Unit.Inch(11.299212455749512D));
            this.panelEmailContactSummary.Name = "panelEmailContactSummary";
            this.panelEmailContactSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Cm(4.7999997138977051D));
            // The description starts at 0.979 cm, just below the rule line at 0.762 cm. With a
            // height of 1.016 cm it ends at about 1.995 cm, before the table starts at 2.2 cm.
            this.txtEmailContactSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23812499642372131D), Telerik.Reporting.Drawing.Unit.Cm(0.97895830869674683D));
            this.txtEmailContactSummaryDescription.Name = "txtEmailContactSummaryDescription";
            this.txtEmailContactSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757813D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtEmailContactSummaryDescription.Style.Font.Name = "Century Gothic";
            this.txtEmailContactSummaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // The value is text wrapped in nested span markup. The inner 9pt size agrees with the
            // 9 pt font set on the item just above.
            this.txtEmailContactSummaryDescription.Value = "<span style=\"font-size: 13px\"><span style=\"font-size: 9pt\">Email section descripti"+
                "on</span></span>";
            // The title starts 0.0833 inch (about 0.21 cm) from the top of the panel and is 0.2
            // inch high, so it ends at about 0.283 inch, or 0.72 cm, just above the rule at 0.762
            // cm. Bottom vertical alignment keeps its text against that rule.
            this.txtEmailContactSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.083333335816860199D));
            this.txtEmailContactSummary.Name = "txtEmailContactSummary";
            this.txtEmailContactSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4750390052795410D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            // The title and the rule line below use the same RGB triple (176, 21, 19). Keeping the
            // section's heading and line the same colour means changing both together.
            this.txtEmailContactSummary.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtEmailContactSummary.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            // Strikeout and underline are turned off explicitly on the title rather than left to
            // whatever the item would otherwise inherit.
            this.txtEmailContactSummary.Style.Font.Strikeout = false;
            this.txtEmailContactSummary.Style.Font.Underline = false;
            this.txtEmailContactSummary.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtEmailContactSummary.Value = "Email contact summary";
            this.shape28.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7619996666908264D));
            this.shape28.Name = "shape28";
            // The EW line direction draws a horizontal line. Its width equals the panel's 19.558
            // cm, so the rule spans the full width of the section.
            this.shape28.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape28.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape28.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape28.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // The binding evaluates Fields.EmailContactSummary against the current data item when
            // the report is processed, and the resulting collection supplies the table's rows. The
            // DataSource = null assignment further down does not stop this, because the binding
            // assigns the data source at processing time.
            this.tblEmailContactSummary.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.EmailContactSummary"));
            // There are seven body columns, whose widths sum to 6.8852 + 2.3065 + 2.3277 + 2.1213
            // + 2.0000 + 2.0482 + 1.7672 = 19.4561 cm. That matches the table Size set below, and
            // each cell text box repeats the width of the column it sits in.
            this.tblEmailContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(6.8851814270019531D)));
            this.tblEmailContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.3064892292022705D)));
            this.tblEmailContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.3276555538177490D)));
            this.tblEmailContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.1212797164916992D)));
            this.tblEmailContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.9999998807907104D)));
            this.tblEmailContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.0481548309326172D)));
            this.tblEmailContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.7671662569046020D)));
            // A single body row template, 0.6826 cm high, which the detail row group repeats once
            // for each record.
            this.tblEmailContactSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.68262535333633423D)));
            // SetCellContent(row, column, item) places each text box by its indexes, not by the
            // order of the calls. The resulting columns, left to right, are Mailbox, Worked,
            // Column1, Column2, Column3, Column4 and Column5, from textBox215, 226, 225, 224, 247,
            // 223 and 248.
            this.tblEmailContactSummary.Body.SetCellContent(0, 0, this.textBox215);
            this.tblEmailContactSummary.Body.SetCellContent(0, 5, this.textBox223);
            this.tblEmailContactSummary.Body.SetCellContent(0, 3, this.textBox224);
            this.tblEmailContactSummary.Body.SetCellContent(0, 2, this.textBox225);
            this.tblEmailContactSummary.Body.SetCellContent(0, 1, this.textBox226);
            this.tblEmailContactSummary.Body.SetCellContent(0, 4, this.textBox247);
            this.tblEmailContactSummary.Body.SetCellContent(0, 6, this.textBox248);
            // Each column group carries the header item for one column. Groups map to body columns
            // in the order they are added to ColumnGroups below, so textBox233 heads column 0
            // (Mailbox) and textBox214 heads column 6 (Column5).
            tableGroup123.ReportItem = this.textBox233;
            tableGroup124.Name = "group3";
            tableGroup124.ReportItem = this.textBox236;
            tableGroup125.Name = "group2";
            tableGroup125.ReportItem = this.textBox244;
            tableGroup126.Name = "group";
            tableGroup126.ReportItem = this.textBox245;
            tableGroup127.Name = "group18";
            tableGroup127.ReportItem = this.textBox249;
            tableGroup128.ReportItem = this.textBox246;
            tableGroup129.Name = "group17";
            tableGroup129.ReportItem = this.textBox214;
            // The order of these Add calls is the column order. Swapping two of them would put
            // headers above the wrong data columns.
            this.tblEmailContactSummary.ColumnGroups.Add(tableGroup123);
            this.tblEmailContactSummary.ColumnGroups.Add(tableGroup124);
            this.tblEmailContactSummary.ColumnGroups.Add(tableGroup125);
            this.tblEmailContactSummary.ColumnGroups.Add(tableGroup126);
            this.tblEmailContactSummary.ColumnGroups.Add(tableGroup127);
            this.tblEmailContactSummary.ColumnGroups.Add(tableGroup128);
            this.tblEmailContactSummary.ColumnGroups.Add(tableGroup129);
            // Cleared here; the DataSource binding added above provides the records when the
            // report is processed.
            this.tblEmailContactSummary.DataSource = null;
            // Every body and header text box must be registered in the table's Items as well as
            // placed in a cell or column group. This list holds the seven body cells followed by
            // the seven headers.
            this.tblEmailContactSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                        this.textBox215,
                        this.textBox223,
                        this.textBox224,
                        this.textBox225,
                        this.textBox226,
                        this.textBox247,
                        this.textBox248,
                        this.textBox233,
                        this.textBox236,
                        this.textBox244,
                        this.textBox245,
                        this.textBox249,
                        this.textBox246,
                        this.textBox214});
            // Setting KeepTogether to false lets the table break across pages instead of being
            // moved whole to the next page when it does not fit.
            this.tblEmailContactSummary.KeepTogether = false;
            // The table sits 0.0426 cm in from the panel's left edge. With its 19.4559 cm width
            // its right edge is at 19.4986 cm, inside the panel's 19.558 cm.
            this.tblEmailContactSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.042648557573556900D), Telerik.Reporting.Drawing.Unit.Cm(2.2000000476837158D));
            this.tblEmailContactSummary.Name = "tblEmailContactSummary";
            this.tblEmailContactSummary.NoDataMessage = "";
            // These NoDataStyle settings govern how the table's no-data message is drawn when the
            // bound collection has no rows: Firebrick text, 11 pt Century Gothic, centred both
            // ways, with a solid border.
            this.tblEmailContactSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblEmailContactSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblEmailContactSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblEmailContactSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblEmailContactSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblEmailContactSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // This uses the same detail group arrangement as tblEmailHandlingSummary: a null
            // grouping expression gives one body row per record, with group1 nested inside it.
            tableGroup131.Name = "group1";
            tableGroup130.ChildGroups.Add(tableGroup131);
            tableGroup130.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup130.Name = "Detail";
            this.tblEmailContactSummary.RowGroups.Add(tableGroup130);
            // The width of 19.4559 cm matches the sum of the seven body column widths given above.
            this.tblEmailContactSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.45592689514160D), Telerik.Reporting.Drawing.Unit.Cm(1.4446253776550293D));
            this.tblEmailContactSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblEmailContactSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblEmailContactSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblEmailContactSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblEmailContactSummary.Style.Font.Name = "Century Gothic";
            this.tblEmailContactSummary.StyleName = "Normal.TableNormal";
            // formattingRule6 bolds rows whose IsTotal field equals True, so the totals row stands
            // out. The same instance is shared by all seven cells of this table, while
            // tblEmailWorking gets its own equal rule, formattingRule7.
            formattingRule6.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsTotal", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule6.Style.Font.Bold = true;
            this.textBox215.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule6});
            this.textBox215.Name = "textBox215";
            this.textBox215.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(6.8851838111877441D), Telerik.Reporting.Drawing.Unit.Cm(0.68262535333633423D));
            this.textBox215.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox215.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox215.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox215.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox215.Style.Font.Name = "Century Gothic";
            // Only the first column has left alignment with 0.1 inch padding; the six value
            // columns after it are centred. Unlike the handling summary table, no rule here
            // changes the indent.
            this.textBox215.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox215.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox215.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox215.StyleName = "Normal.TableBody";
            // The same Mailbox field fills the first column of tblEmailWorking, so both tables
            // expect records that expose it.
            this.textBox215.Value = "= Fields.Mailbox";
            this.textBox223.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule6});
            this.textBox223.Name = "textBox223";
            // The width of 2.0482 cm equals body column 5, the column where this box is placed.
            this.textBox223.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.04815411567688D), Telerik.Reporting.Drawing.Unit.Cm(0.68262541294097900D));
            this.textBox223.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox223.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox223.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox223.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox223.Style.Font.Name = "Century Gothic";
            this.textBox223.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox223.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox223.StyleName = "Normal.TableBody";
            // The ColumnN fields sit one column to the right of their number because Worked takes
            // column 1. For example, Column4 lands in column 5 and Column1 in column 2.
            this.textBox223.Value = "= Fields.Column4";
            this.textBox224.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule6});
            this.textBox224.Name = "textBox224";
            this.textBox224.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1212797164916992D), Telerik.Reporting.Drawing.Unit.Cm(0.68262541294097900D));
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
                        formattingRule6});
            this.textBox225.Name = "textBox225";
            this.textBox225.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.3276550769805908D), Telerik.Reporting.Drawing.Unit.Cm(0.68262535333633423D));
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
                        formattingRule6});
            this.textBox226.Name = "textBox226";
            this.textBox226.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.3064897060394287D), Telerik.Reporting.Drawing.Unit.Cm(0.68262541294097900D));
            this.textBox226.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox226.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox226.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox226.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox226.Style.Font.Name = "Century Gothic";
            this.textBox226.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox226.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox226.StyleName = "Normal.TableBody";
            // Worked fills column 1, directly after the Mailbox column.
            this.textBox226.Value = "= Fields.Worked";
            this.textBox247.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule6});
            this.textBox247.Name = "textBox247";
            // The width is exactly 2 cm, which matches the 1.9999999 cm given for body column 4 to
            // within float rounding.
            this.textBox247.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2D), Telerik.Reporting.Drawing.Unit.Cm(0.68262535333633423D));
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
                        formattingRule6});
            this.textBox248.Name = "textBox248";
            this.textBox248.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.7671661376953125D), Telerik.Reporting.Drawing.Unit.Cm(0.68262535333633423D));
            this.textBox248.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox248.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox248.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox248.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox248.Style.Font.Name = "Century Gothic";
            this.textBox248.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox248.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox248.StyleName = "Normal.TableBody";
            this.textBox248.Value = "= Fields.Column5";
            // The working panel has the same four-part layout as the contact summary panel. At
            // 7.4803 inch it is the topmost of the three panels and ends near 7.4803 + 1.7136 =
            // 9.1939 inch, above the completed panel at 9.3307 inch.
            this.panelEmailWorking.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                        this.txtEmailWorkingDescription,
                        this.txtEmailWorkingTitle,
                        this.shape26,
                        this.tblEmailWorking});
            this.panelEmailWorking.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.016745248809456825D), Telerik.Reporting.Drawing.Unit.Inch(7.4803161621093750D));
            this.panelEmailWorking.Name = "panelEmailWorking";
            // The panel is 4.3526 cm (1.7136 inch) high. Its table starts at 2.1526 cm and is
            // 1.4446 cm high, so it ends at 3.5972 cm, inside the panel.
            this.panelEmailWorking.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Cm(4.3526315689086914D));
            // The description, title and rule line use the same offsets as in the contact summary
            // panel, so the three section headers line up.
            this.txtEmailWorkingDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23812499642372131D), Telerik.Reporting.Drawing.Unit.Cm(0.97895830869674683D));
            this.txtEmailWorkingDescription.Name = "txtEmailWorkingDescription";
            this.txtEmailWorkingDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757813D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtEmailWorkingDescription.Style.Font.Name = "Century Gothic";
            this.txtEmailWorkingDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtEmailWorkingDescription.Value = "<span style=\"font-size: 13px\"><span style=\"font-size: 9pt\">Email working section"+
                " description</span></span>";
            this.txtEmailWorkingTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.083333335816860199D));
            this.txtEmailWorkingTitle.Name = "txtEmailWorkingTitle";
            this.txtEmailWorkingTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4750390052795410D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtEmailWorkingTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtEmailWorkingTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtEmailWorkingTitle.Style.Font.Strikeout = false;
            this.txtEmailWorkingTitle.Style.Font.Underline = false;
            this.txtEmailWorkingTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            // The title is a literal string with no leading =, so it is printed as written.
            this.txtEmailWorkingTitle.Value = "Working on Email";
            this.shape26.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7619996666908264D));
            this.shape26.Name = "shape26";
            this.shape26.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape26.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape26.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape26.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // The rows come from the EmailWorkingTableData member of the current data item,
            // evaluated when the report is processed.
            this.tblEmailWorking.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.EmailWorkingTableData"));
            // There are three columns: 10.5893 + 4.8465 + 3.7780 = 19.2138 cm, the table width set
            // below. The body cells in order are Mailbox, TotalInbox and TotalParked.
            this.tblEmailWorking.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(10.589349746704102D)));
            this.tblEmailWorking.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.8464899063110352D)));
            this.tblEmailWorking.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.7780003547668457D)));
            this.tblEmailWorking.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.68262541294097900D)));
            this.tblEmailWorking.Body.SetCellContent(0, 0, this.textBox208);
            this.tblEmailWorking.Body.SetCellContent(0, 1, this.textBox212);
            this.tblEmailWorking.Body.SetCellContent(0, 2, this.textBox210);
            // textBox217, textBox219 and textBox211 become the headers of columns 0, 1 and 2 in
            // the order these groups are added below.
            tableGroup132.ReportItem = this.textBox217;
            tableGroup133.Name = "group2";
            tableGroup133.ReportItem = this.textBox219;
            tableGroup134.Name = "group24";
            tableGroup134.ReportItem = this.textBox211;
            this.tblEmailWorking.ColumnGroups.Add(tableGroup132);
            this.tblEmailWorking.ColumnGroups.Add(tableGroup133);
            this.tblEmailWorking.ColumnGroups.Add(tableGroup134);
            this.tblEmailWorking.DataSource = null;
            // All three body cells and all three headers are registered as children of the table.
            this.tblEmailWorking.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                        this.textBox208,
                        this.textBox212,
                        this.textBox210,
                        this.textBox217,
                        this.textBox219,
                        this.textBox211});
            this.tblEmailWorking.KeepTogether = false;
            // The table starts 0.0869 cm into the panel; adding its 19.2138 cm width puts its
            // right edge at 19.3007 cm, within the panel.
            this.tblEmailWorking.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.086860328912734985D), Telerik.Reporting.Drawing.Unit.Cm(2.1526334285736084D));
            this.tblEmailWorking.Name = "tblEmailWorking";
            this.tblEmailWorking.NoDataMessage = "";
            this.tblEmailWorking.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblEmailWorking.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblEmailWorking.NoDataStyle.Font.Name = "Century Gothic";
            this.tblEmailWorking.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblEmailWorking.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblEmailWorking.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // Detail group with a null grouping: one body row per record of EmailWorkingTableData.
            tableGroup136.Name = "group1";
            tableGroup135.ChildGroups.Add(tableGroup136);
            tableGroup135.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup135.Name = "Detail";
            this.tblEmailWorking.RowGroups.Add(tableGroup135);
            this.tblEmailWorking.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.21384048461914D), Telerik.Reporting.Drawing.Unit.Cm(1.4446254968643188D));
            this.tblEmailWorking.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblEmailWorking.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblEmailWorking.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblEmailWorking.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblEmailWorking.Style.Font.Name = "Century Gothic";
            this.tblEmailWorking.StyleName = "Normal.TableNormal";
            // formattingRule7 has the same filter and bold style as formattingRule6 but is a
            // separate instance, so changing the total-row emphasis of one table leaves the other
            // table unchanged.
            formattingRule7.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsTotal", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule7.Style.Font.Bold = true;
            // All three cells of the working table carry formattingRule7, so a total row is bold
            // across the whole width.
            this.textBox208.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule7});
            this.textBox208.Name = "textBox208";
            this.textBox208.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(10.589350700378418D), Telerik.Reporting.Drawing.Unit.Cm(0.68262535333633423D));
            this.textBox208.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox208.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox208.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox208.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox208.Style.Font.Name = "Century Gothic";
            this.textBox208.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox208.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox208.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox208.StyleName = "Normal.TableBody";
            this.textBox208.Value = "= Fields.Mailbox";
            this.textBox212.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule7});
            this.textBox212.Name = "textBox212";
            this.textBox212.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.8464894294738770D), Telerik.Reporting.Drawing.Unit.Cm(0.68262541294097900D));
            this.textBox212.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox212.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox212.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox212.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox212.Style.Font.Name = "Century Gothic";
            this.textBox212.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox212.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox212.StyleName = "Normal.TableBody";
            // TotalInbox and TotalParked are centred in columns 1 and 2 next to the left-aligned
            // mailbox name.
            this.textBox212.Value = "= Fields.TotalInbox";
            this.textBox210.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule7});
            this.textBox210.Name = "textBox210";
            this.textBox210.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.7780003547668457D), Telerik.Reporting.Drawing.Unit.Cm(0.68262541294097900D));
            this.textBox210.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox210.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox210.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox210.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox210.Style.Font.Name = "Century Gothic";
            this.textBox210.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox210.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox210.StyleName = "Normal.TableBody";
            this.textBox210.Value = "= Fields.TotalParked";
            // The completed panel follows the same pattern of description, title, rule line and
            // table.
            this.panelCompletedEmail.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                        this.txtCompletedEmailDescription,
                        this.txtCompletedEmailTitle,
                        this.shape39,
                        this.tblCompletedEmail});
            // At 9.3307 inch this panel sits between the working panel (ends near 9.1939 inch) and
            // the contact summary panel (starts at 11.2992 inch). Its x offset is 7.88E-05 inch,
            // effectively flush left.
            this.panelCompletedEmail.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.8837074397597464E-05D), Telerik.Reporting.Drawing.Unit.Inch(9.3307085037231445D));
            this.panelCompletedEmail.Name = "panelCompletedEmail";
            this.panelCompletedEmail.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Cm(4.3526315689086914D));
            this.txtCompletedEmailDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23812499642372131D), Telerik.Reporting.Drawing.Unit.Cm(0.97895830869674683D));
            this.txtCompletedEmailDescription.Name = "txtCompletedEmailDescription";
            this.txtCompletedEmailDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757813D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtCompletedEmailDescription.Style.Font.Name = "Century Gothic";
            this.txtCompletedEmailDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtCompletedEmailDescription.Value = "<span style=\"font-size: 13px\"><span style=\"font-size: 9pt\">Email working section"+
                " description</span></span>";
            this.txtCompletedEmailTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.083333335816860199D));
            this.txtCompletedEmailTitle.Name = "txtCompletedEmailTitle";
            this.txtCompletedEmailTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4750390052795410D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtCompletedEmailTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtCompletedEmailTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtCompletedEmailTitle.Style.Font.Strikeout = false;
            this.txtCompletedEmailTitle.Style.Font.Underline = false;
            this.txtCompletedEmailTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            // A literal title with no leading =, shown exactly as written.
            this.txtCompletedEmailTitle.Value = "Completed Email in duration";
            this.shape39.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7619996666908264D));
            this.shape39.Name = "shape39";
            this.shape39.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape39.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape39.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape39.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // The rows come from the EmailCompletedInDurationTableData member of the current data
            // item.
            this.tblCompletedEmail.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.EmailCompletedInDurationTableData"));
            // There are five columns, whose widths sum to 7.8377 + 3.0583 + 3.0262 + 2.9737 +
            // 2.4868 = 19.3827 cm. Starting at x 0.0869 cm, the table's right edge falls at
            // 19.4696 cm, inside the panel's 19.558 cm.
            this.tblCompletedEmail.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(7.8376841545104980D)));
            this.tblCompletedEmail.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.0583333969116211D)));
            this.tblCompletedEmail.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.0261535644531250D)));
            this.tblCompletedEmail.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.9736657142639160D)));
            this.tblCompletedEmail.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.4868316650390625D)));
            this.tblCompletedEmail.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.68262553215026855D)));
            // As with the other tables, the indexes decide placement. textBox371 is set last but
            // lands in column 1, giving the left-to-right order textBox213, 371, 216, 218 and 221.
            this.tblCompletedEmail.Body.SetCellContent(0, 0, this.textBox213);
            this.tblCompletedEmail.Body.SetCellContent(0, 2, this.textBox216);
            this.tblCompletedEmail.Body.SetCellContent(0, 3, this.textBox218);
            this.tblCompletedEmail.Body.SetCellContent(0, 4, this.textBox221);
            this.tblCompletedEmail.Body.SetCellContent(0, 1, this.textBox371);
            // The header items in column order are textBox220, 373, 222, 227 and 251, following
            // the order in which the groups are added below.
            tableGroup137.ReportItem = this.textBox220;
            tableGroup138.Name = "group30";
            tableGroup138.ReportItem = this.textBox373;
            tableGroup139.Name = "group2";
            tableGroup139.ReportItem = this.textBox222;
            tableGroup140.Name = "group24";
            tableGroup140.ReportItem = this.textBox227;
            tableGroup141.Name = "group28";
            tableGroup141.ReportItem = this.textBox251;
            this.tblCompletedEmail.ColumnGroups.Add(tableGroup137);
            this.tblCompletedEmail.ColumnGroups.Add(tableGroup138);
            this.tblCompletedEmail.ColumnGroups.Add(tableGroup139);
            this.tblCompletedEmail.ColumnGroups.Add(tableGroup140);
            this.tblCompletedEmail.ColumnGroups.Add(tableGroup141);
            this.tblCompletedEmail.DataSource = null;
            // Body cells and headers are registered here, with textBox371 listed last. Where each
            // one sits in the grid comes from SetCellContent and the column groups above.
            this.tblCompletedEmail.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                        this.textBox213,
                        this.textBox216,
                        this.textBox218,
                        this.textBox221,
                        this.textBox220,
                        this.textBox373,
                        this.textBox222,
                        this.textBox227,
                        this.textBox251,
                        this.textBox371});
            // KeepTogether is false, so this table may also split across a page break.
            this.tblCompletedEmail.KeepTogether = false;
            this.tblCompletedEmail.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.086860328912734985D), Telerik.Reporting.Drawing.Unit.Cm(2.1526334285736084D));
            this.tblCompletedEmail.Name = "tblCompletedEmail";
            this.tblCompletedEmail.NoDataMessage = "";
            // The no-data styling matches the other two section tables: a solid border, Firebrick
            // 11 pt Century Gothic, centred horizontally.
            this.tblCompletedEmail.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblCompletedEmail.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblCompletedEmail.NoDataStyle.Font.Name = "Century Gothic";
            this.tblCompletedEmail.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblCompletedEmail.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
        }
    }
}
