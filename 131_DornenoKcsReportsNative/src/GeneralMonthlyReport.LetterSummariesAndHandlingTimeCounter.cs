/*
 * Lays out three report sections by setting properties on report items that are fields of
 * GeneralMonthlyReport: a letter contact summary table, a letter handling summary panel with its
 * table, and a handling time counter panel with a table, two graphs and a text line. Each table
 * follows one pattern. It has fixed-width body columns and one body row whose cells are text boxes
 * bound with "= Fields.X" expressions. Each column has a column group whose ReportItem heads it,
 * and a Detail row group repeats the body row for each data record. The letter tables get their
 * rows through DataSource bindings to members of the report data. The panels gather each section's
 * title, rule line, description and table so the section is placed as one block. Almost every
 * object is configured in place rather than created, so those fields must already hold instances
 * before this method runs.
 */
namespace Dorneno.Kcs.Reports.Native
{
    using System.ComponentModel;
    using System.Drawing;
    using Telerik.Reporting;
    using Telerik.Reporting.Drawing;
    using Telerik.Reporting.Processing;

    public partial class GeneralMonthlyReport : Telerik.Reporting.Report
    {
        /// <summary>
        /// Creates only the local table groups and graph titles and otherwise changes existing
        /// fields. If any of those fields is still null, the first property set on it throws
        /// NullReferenceException. Each table is wired in the same order: add body columns and a
        /// row, place text boxes into cells, attach column groups left to right, list the children
        /// in Items, then add the Detail row group.
        /// </summary>
        private void InitializeLetterSummariesAndHandlingTimeCounter() {
            // The resource manager is keyed on the GeneralMonthlyReport type, so GetString looks
            // up strings in that class's embedded resources. In this method it is read only once,
            // for the value of txtTotalCounterContacts.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralMonthlyReport));
            // Twenty-two table groups are created up front and split among the three tables.
            // Groups 44 to 49 are the contact table's column groups and 50 to 51 its row groups.
            // Groups 52 to 58 and 59 to 60 serve the handling table, and 61 to 63 and 64 to 65
            // serve the counter table. Each group is added to exactly one table below.
            Telerik.Reporting.TableGroup tableGroup44 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup45 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup46 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup47 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup48 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup49 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup50 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup51 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup52 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup53 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup54 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup55 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup56 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup57 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup58 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup59 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup60 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup61 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup62 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup63 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup64 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup65 = new Telerik.Reporting.TableGroup();
            // Two graph titles are built locally and attached at the end of each graph's setup:
            // graphTitle8 goes to grphHandlingTimeCounter and graphTitle9 to
            // grphHandlingTimeCounter1.
            Telerik.Reporting.GraphTitle graphTitle8 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.GraphTitle graphTitle9 = new Telerik.Reporting.GraphTitle();
            // The description's markup nests a 9pt span inside a 13px span. Where it is read as
            // HTML, the innermost size applies, which matches the 9pt font set on the item itself.
            this.txtLetterContactSumaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtLetterContactSumaryDescription.Value = "<span style=\"font-size: 13px\"><span style=\"font-size: 9pt\">Letter section descrip" +
    "tion</span></span>";
            // The title sits 0.09375 in from the left and 0.0833 in from the top of its container
            // and is 0.2 in tall, so its bottom edge lands near 0.283 in, about 0.72 cm. With
            // VerticalAlign Bottom set below, the text rests just above the rule line that starts
            // at 0.762 cm.
            this.txtLetterContactSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.08333333581686020D));
            this.txtLetterContactSummaryTitle.Name = "txtLetterContactSummaryTitle";
            this.txtLetterContactSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4750390052795410D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648900D));
            // Color.FromArgb with three arguments builds an opaque color from red, green and blue
            // bytes. The same triple is repeated for every section title and rule line in this
            // method, so a change to that color has to be made at each of them.
            this.txtLetterContactSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtLetterContactSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtLetterContactSummaryTitle.Style.Font.Strikeout = false;
            this.txtLetterContactSummaryTitle.Style.Font.Underline = false;
            this.txtLetterContactSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtLetterContactSummaryTitle.Value = "Letter contact summary";
            // shape35 is a horizontal line (LineDirection.EW) 19.558 cm wide, exactly 7.7 in,
            // placed at 0.762 cm, exactly 0.3 in, under the title. The same geometry recurs for
            // shape36 and shape16, which keeps the three section headers aligned with one another.
            this.shape35.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.76199966669082640D));
            this.shape35.Name = "shape35";
            this.shape35.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape35.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575200D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape35.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape35.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // The binding evaluates "= Fields.LetterContactSummary" against the data item in scope
            // when the table is processed. It assigns the result to DataSource, replacing the null
            // assigned further down. Each record in that collection then becomes one body row
            // through the Detail group. The records must have the members the cells read
            // (TotalSession and Column1 to Column5), or those cells cannot evaluate.
            this.tblLetterContactSummary.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.LetterContactSummary"));
            // Six body columns are added in order, and the order gives the column index used by
            // SetCellContent. Their widths sum to 4.3452 + 3.0685 + 3.0103 + 3.0583 + 2.7678 +
            // 3.0795 = 19.3296 cm, the table width set further down. Changing a column width here
            // means changing the table size and the matching cell text box width with it.
            this.tblLetterContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.3451805114746090D)));
            this.tblLetterContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.0684895515441890D)));
            this.tblLetterContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.0102779865264890D)));
            this.tblLetterContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.0583331584930420D)));
            this.tblLetterContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.7678208351135250D)));
            this.tblLetterContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.0794973373413090D)));
            // A single body row 0.6826 cm high; every cell text box in this table is given that
            // same height.
            this.tblLetterContactSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.68262571096420290D)));
            // Cells are placed out of textual order, and the left-to-right order follows the
            // column index. TotalSession is in column 0, then Column1 (textBox341), Column2
            // (textBox340), Column3 (textBox343), Column4 (textBox339) and Column5 (textBox344).
            // Each text box's width matches its column; for example, textBox339 is 2.7678 cm for
            // column 4.
            this.tblLetterContactSummary.Body.SetCellContent(0, 0, this.textBox338);
            this.tblLetterContactSummary.Body.SetCellContent(0, 4, this.textBox339);
            this.tblLetterContactSummary.Body.SetCellContent(0, 2, this.textBox340);
            this.tblLetterContactSummary.Body.SetCellContent(0, 1, this.textBox341);
            this.tblLetterContactSummary.Body.SetCellContent(0, 3, this.textBox343);
            this.tblLetterContactSummary.Body.SetCellContent(0, 5, this.textBox344);
            // Each column group's ReportItem is the header cell of one column, and groups map to
            // columns by the order they are added below. textBox345 heads column 0, textBox347
            // column 1, and so on up to textBox351 over column 5. The Add order must stay in step
            // with the SetCellContent column indexes, or headers will sit over the wrong values.
            tableGroup44.ReportItem = this.textBox345;
            tableGroup45.Name = "group2";
            tableGroup45.ReportItem = this.textBox347;
            tableGroup46.Name = "group";
            tableGroup46.ReportItem = this.textBox348;
            tableGroup47.Name = "group18";
            tableGroup47.ReportItem = this.textBox349;
            tableGroup48.ReportItem = this.textBox350;
            tableGroup49.Name = "group17";
            tableGroup49.ReportItem = this.textBox351;
            this.tblLetterContactSummary.ColumnGroups.Add(tableGroup44);
            this.tblLetterContactSummary.ColumnGroups.Add(tableGroup45);
            this.tblLetterContactSummary.ColumnGroups.Add(tableGroup46);
            this.tblLetterContactSummary.ColumnGroups.Add(tableGroup47);
            this.tblLetterContactSummary.ColumnGroups.Add(tableGroup48);
            this.tblLetterContactSummary.ColumnGroups.Add(tableGroup49);
            // Null at design time; the DataSource binding added above supplies the real value
            // while the report is processed.
            this.tblLetterContactSummary.DataSource = null;
            // Every body cell and header text box has to be a child of the table. All twelve items
            // wired above are registered here: six body cells and six column headers.
            this.tblLetterContactSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                        this.textBox338,
                        this.textBox339,
                        this.textBox340,
                        this.textBox341,
                        this.textBox343,
                        this.textBox344,
                        this.textBox345,
                        this.textBox347,
                        this.textBox348,
                        this.textBox349,
                        this.textBox350,
                        this.textBox351});
            // With KeepTogether false, the table may break across a page boundary instead of being
            // moved whole onto the next page.
            this.tblLetterContactSummary.KeepTogether = false;
            this.tblLetterContactSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.042648557573556900D), Telerik.Reporting.Drawing.Unit.Cm(2.2000000476837160D));
            this.tblLetterContactSummary.Name = "tblLetterContactSummary";
            this.tblLetterContactSummary.NoDataMessage = "";
            // NoDataStyle styles the area the table shows in place of rows when its data source
            // yields no records. It gets a solid border, Firebrick text and 11pt Century Gothic,
            // centered both horizontally and vertically.
            this.tblLetterContactSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblLetterContactSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblLetterContactSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblLetterContactSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblLetterContactSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblLetterContactSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // The row hierarchy is a Detail group holding a child group1. Grouping(null) gives
            // Detail no group expression, which makes it the detail level: the body row is emitted
            // once per record, so five records produce five rows under the header.
            tableGroup50.Name = "group1";
            tableGroup51.ChildGroups.Add(tableGroup50);
            tableGroup51.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup51.Name = "Detail";
            this.tblLetterContactSummary.RowGroups.Add(tableGroup51);
            // The width of 19.3296 cm is the sum of the six body columns. The 1.4446 cm height
            // covers the 0.6826 cm body row and leaves about 0.762 cm for the header row above it.
            this.tblLetterContactSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.329599380493160D), Telerik.Reporting.Drawing.Unit.Cm(1.4446257352828980D));
            // The table draws only a LightGray bottom border: the default border is None with a
            // Transparent color, and the bottom side overrides both. Every body cell repeats this
            // pattern, so a thin line separates each rendered row.
            this.tblLetterContactSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblLetterContactSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblLetterContactSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblLetterContactSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblLetterContactSummary.Style.Font.Name = "Century Gothic";
            // Properties set directly on Style here take precedence over what the named style
            // Normal.TableNormal supplies; the cells use Normal.TableBody the same way.
            this.tblLetterContactSummary.StyleName = "Normal.TableNormal";
            // The column 0 cell is bound to TotalSession and is the only cell in this table with
            // left padding. With 0.1 in (0.254 cm) of padding, the text is centered in the
            // remaining 4.091 cm, which moves it 0.127 cm right of the cell's midpoint.
            this.textBox338.Name = "textBox338";
            this.textBox338.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.3451790809631350D), Telerik.Reporting.Drawing.Unit.Cm(0.68262565135955810D));
            this.textBox338.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox338.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox338.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox338.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox338.Style.Font.Name = "Century Gothic";
            this.textBox338.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox338.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox338.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox338.StyleName = "Normal.TableBody";
            this.textBox338.Value = "= Fields.TotalSession";
            // textBox339 renders Column4 and sits in column 4, placed there by SetCellContent
            // above. It is 2.7678 cm wide to match that column.
            this.textBox339.Name = "textBox339";
            this.textBox339.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.7678213119506840D), Telerik.Reporting.Drawing.Unit.Cm(0.68262571096420290D));
            this.textBox339.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox339.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox339.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox339.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox339.Style.Font.Name = "Century Gothic";
            this.textBox339.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox339.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox339.StyleName = "Normal.TableBody";
            this.textBox339.Value = "= Fields.Column4";
            this.textBox340.Name = "textBox340";
            this.textBox340.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.0102789402008060D), Telerik.Reporting.Drawing.Unit.Cm(0.68262565135955810D));
            this.textBox340.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox340.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox340.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox340.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox340.Style.Font.Name = "Century Gothic";
            this.textBox340.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox340.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox340.StyleName = "Normal.TableBody";
            this.textBox340.Value = "= Fields.Column2";
            // This is the column 1 cell. It is declared after textBox340 but renders to its left,
            // because SetCellContent placed it at index 1.
            this.textBox341.Name = "textBox341";
            this.textBox341.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.0684893131256100D), Telerik.Reporting.Drawing.Unit.Cm(0.68262559175491330D));
            this.textBox341.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox341.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox341.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox341.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox341.Style.Font.Name = "Century Gothic";
            this.textBox341.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox341.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox341.StyleName = "Normal.TableBody";
            this.textBox341.Value = "= Fields.Column1";
            this.textBox343.Name = "textBox343";
            this.textBox343.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.0583336353302000D), Telerik.Reporting.Drawing.Unit.Cm(0.68262565135955810D));
            this.textBox343.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox343.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox343.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox343.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox343.Style.Font.Name = "Century Gothic";
            this.textBox343.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox343.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox343.StyleName = "Normal.TableBody";
            this.textBox343.Value = "= Fields.Column3";
            // Last column, index 5; its 3.0795 cm width completes the 19.3296 cm table width.
            this.textBox344.Name = "textBox344";
            this.textBox344.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.0794982910156250D), Telerik.Reporting.Drawing.Unit.Cm(0.68262565135955810D));
            this.textBox344.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox344.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox344.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox344.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox344.Style.Font.Name = "Century Gothic";
            this.textBox344.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox344.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox344.StyleName = "Normal.TableBody";
            this.textBox344.Value = "= Fields.Column5";
            // The panel holds the handling section's description, title, rule line and table, and
            // the locations set for them below are relative to the panel. Moving the panel moves
            // all four together.
            this.panelLetterHandlingSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                        this.txtLetterHandlingSummaryDescription,
                        this.txtLetterHandlingSummaryTitle,
                        this.shape36,
                        this.tblLetterHandlingSummary});
            // The panel is placed 0.0335 in from the left and 5.7087 in down its container, with a
            // height of 4.4 cm. The table inside starts at 2.4 cm and is 1.4446 cm tall, ending at
            // about 3.845 cm. That leaves roughly 0.555 cm of panel below the table's design-time
            // rows.
            this.panelLetterHandlingSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.033457182347774510D), Telerik.Reporting.Drawing.Unit.Inch(5.7086629867553710D));
            this.panelLetterHandlingSummary.Name = "panelLetterHandlingSummary";
            this.panelLetterHandlingSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.618898391723630D), Telerik.Reporting.Drawing.Unit.Cm(4.3999981880187990D));
            // The description is placed at 0.979 cm, just under the rule line at 0.762 cm. It is
            // 1.016 cm (0.4 in) tall, so it ends at about 1.995 cm, above the table at 2.4 cm.
            this.txtLetterHandlingSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23812499642372130D), Telerik.Reporting.Drawing.Unit.Cm(0.97895830869674680D));
            this.txtLetterHandlingSummaryDescription.Name = "txtLetterHandlingSummaryDescription";
            this.txtLetterHandlingSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757810D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435060D));
            this.txtLetterHandlingSummaryDescription.Style.Font.Name = "Century Gothic";
            this.txtLetterHandlingSummaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtLetterHandlingSummaryDescription.Value = "<span style=\"font-size: 13px\"><span style=\"font-size: 9pt\">Letter section descrip" +
    "tion</span></span>";
            // Same position, size, color and bottom alignment as txtLetterContactSummaryTitle, so
            // the two section headers line up when rendered.
            this.txtLetterHandlingSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.08333333581686020D));
            this.txtLetterHandlingSummaryTitle.Name = "txtLetterHandlingSummaryTitle";
            this.txtLetterHandlingSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4750390052795410D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648900D));
            this.txtLetterHandlingSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtLetterHandlingSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtLetterHandlingSummaryTitle.Style.Font.Strikeout = false;
            this.txtLetterHandlingSummaryTitle.Style.Font.Underline = false;
            this.txtLetterHandlingSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtLetterHandlingSummaryTitle.Value = "Letter handling summary";
            // Same rule line as shape35, at 0.762 cm inside this panel, directly under the
            // handling title.
            this.shape36.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.76199966669082640D));
            this.shape36.Name = "shape36";
            this.shape36.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape36.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575200D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape36.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape36.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // Rows come from Fields.LetterHandlingSummary, evaluated when the table is processed.
            // Each record must provide TotalSession, TimeInInbox, WithInStardard, OutsideStandard,
            // HandlingTime, ParkedTime and TotalDuration, the members the cells read.
            this.tblLetterHandlingSummary.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.LetterHandlingSummary"));
            // Seven columns, the first wider at 4.8997 cm. The widths sum to 4.8997 + 2.5848 +
            // 2.2388 + 2.2861 + 2.2819 + 2.3067 + 2.3696 = 18.9676 cm, the table width set below.
            this.tblLetterHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.8997373580932620D)));
            this.tblLetterHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.5848021507263180D)));
            this.tblLetterHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.2387659549713140D)));
            this.tblLetterHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.2860691547393800D)));
            this.tblLetterHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.2818803787231450D)));
            this.tblLetterHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.3067495822906490D)));
            this.tblLetterHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.3696203231811520D)));
            this.tblLetterHandlingSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.68262553215026860D)));
            // Left-to-right order follows the column index, not the statement order: 0
            // TotalSession, 1 TimeInInbox (textBox357), 2 WithInStardard (textBox356), 3
            // OutsideStandard (textBox355), 4 HandlingTime (textBox354), 5 ParkedTime
            // (textBox359), 6 TotalDuration (textBox358).
            this.tblLetterHandlingSummary.Body.SetCellContent(0, 0, this.textBox353);
            this.tblLetterHandlingSummary.Body.SetCellContent(0, 4, this.textBox354);
            this.tblLetterHandlingSummary.Body.SetCellContent(0, 3, this.textBox355);
            this.tblLetterHandlingSummary.Body.SetCellContent(0, 2, this.textBox356);
            this.tblLetterHandlingSummary.Body.SetCellContent(0, 1, this.textBox357);
            this.tblLetterHandlingSummary.Body.SetCellContent(0, 6, this.textBox358);
            this.tblLetterHandlingSummary.Body.SetCellContent(0, 5, this.textBox359);
            // Headers map to columns by Add order, from textBox360 over column 0 to textBox366
            // over column 6. A new column needs four things at the same position: a body column, a
            // cell, a column group and entries in Items.
            tableGroup52.ReportItem = this.textBox360;
            tableGroup53.Name = "group3";
            tableGroup53.ReportItem = this.textBox361;
            tableGroup54.Name = "group2";
            tableGroup54.ReportItem = this.textBox362;
            tableGroup55.Name = "group";
            tableGroup55.ReportItem = this.textBox363;
            tableGroup56.ReportItem = this.textBox364;
            tableGroup57.Name = "group11";
            tableGroup57.ReportItem = this.textBox365;
            tableGroup58.Name = "group10";
            tableGroup58.ReportItem = this.textBox366;
            this.tblLetterHandlingSummary.ColumnGroups.Add(tableGroup52);
            this.tblLetterHandlingSummary.ColumnGroups.Add(tableGroup53);
            this.tblLetterHandlingSummary.ColumnGroups.Add(tableGroup54);
            this.tblLetterHandlingSummary.ColumnGroups.Add(tableGroup55);
            this.tblLetterHandlingSummary.ColumnGroups.Add(tableGroup56);
            this.tblLetterHandlingSummary.ColumnGroups.Add(tableGroup57);
            this.tblLetterHandlingSummary.ColumnGroups.Add(tableGroup58);
            // Null until the LetterHandlingSummary binding supplies the data during processing.
            this.tblLetterHandlingSummary.DataSource = null;
            // Fourteen children are registered: seven body cells and seven column headers.
            this.tblLetterHandlingSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                        this.textBox353,
                        this.textBox354,
                        this.textBox355,
                        this.textBox356,
                        this.textBox357,
                        this.textBox358,
                        this.textBox359,
                        this.textBox360,
                        this.textBox361,
                        this.textBox362,
                        this.textBox363,
                        this.textBox364,
                        this.textBox365,
                        this.textBox366});
            // Like the contact table, this table may split across pages, and its no-data area uses
            // the same Firebrick, centered, 11pt style.
            this.tblLetterHandlingSummary.KeepTogether = false;
            this.tblLetterHandlingSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.079111449420452120D), Telerik.Reporting.Drawing.Unit.Cm(2.3999981880187990D));
            this.tblLetterHandlingSummary.Name = "tblLetterHandlingSummary";
            this.tblLetterHandlingSummary.NoDataMessage = "";
            this.tblLetterHandlingSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblLetterHandlingSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblLetterHandlingSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblLetterHandlingSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblLetterHandlingSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblLetterHandlingSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // Same Detail and group1 row hierarchy as the contact table, so one body row is
            // emitted per record.
            tableGroup59.Name = "group1";
            tableGroup60.ChildGroups.Add(tableGroup59);
            tableGroup60.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup60.Name = "Detail";
            this.tblLetterHandlingSummary.RowGroups.Add(tableGroup60);
            // The 18.9676 cm width is the column sum. The 1.4446 cm height covers one header row
            // and one body row at design time; the rendered table grows with the number of
            // records.
            this.tblLetterHandlingSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(18.967624664306640D), Telerik.Reporting.Drawing.Unit.Cm(1.4446256160736090D));
            this.tblLetterHandlingSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblLetterHandlingSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblLetterHandlingSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblLetterHandlingSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblLetterHandlingSummary.Style.Font.Name = "Century Gothic";
            this.tblLetterHandlingSummary.StyleName = "Normal.TableNormal";
            // Column 0 cell with the same 0.1 in left padding as textBox338. Its centered text is
            // therefore centered in 4.8997 − 0.254 = 4.6457 cm.
            this.textBox353.Name = "textBox353";
            this.textBox353.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.8997373580932620D), Telerik.Reporting.Drawing.Unit.Cm(0.68262541294097900D));
            this.textBox353.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox353.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox353.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox353.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox353.Style.Font.Name = "Century Gothic";
            this.textBox353.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox353.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox353.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox353.StyleName = "Normal.TableBody";
            this.textBox353.Value = "= Fields.TotalSession";
            // HandlingTime sits in column 4, between OutsideStandard in column 3 and ParkedTime in
            // column 5.
            this.textBox354.Name = "textBox354";
            this.textBox354.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.2818808555603030D), Telerik.Reporting.Drawing.Unit.Cm(0.68262565135955810D));
            this.textBox354.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox354.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox354.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox354.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox354.Style.Font.Name = "Century Gothic";
            this.textBox354.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox354.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox354.StyleName = "Normal.TableBody";
            this.textBox354.Value = "= Fields.HandlingTime";
            this.textBox355.Name = "textBox355";
            this.textBox355.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.2860696315765380D), Telerik.Reporting.Drawing.Unit.Cm(0.68262559175491330D));
            this.textBox355.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox355.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox355.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox355.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox355.Style.Font.Name = "Century Gothic";
            this.textBox355.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox355.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox355.StyleName = "Normal.TableBody";
            this.textBox355.Value = "= Fields.OutsideStandard";
            // The expression matches a record member by this exact name, so the data records must
            // expose a member spelled WithInStardard for the cell to show a value.
            this.textBox356.Name = "textBox356";
            this.textBox356.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.2387661933898930D), Telerik.Reporting.Drawing.Unit.Cm(0.68262565135955810D));
            this.textBox356.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox356.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox356.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox356.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox356.Style.Font.Name = "Century Gothic";
            this.textBox356.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox356.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox356.StyleName = "Normal.TableBody";
            this.textBox356.Value = "= Fields.WithInStardard";
            this.textBox357.Name = "textBox357";
            this.textBox357.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5848023891448970D), Telerik.Reporting.Drawing.Unit.Cm(0.68262565135955810D));
            this.textBox357.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox357.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox357.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox357.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox357.Style.Font.Name = "Century Gothic";
            this.textBox357.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox357.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox357.StyleName = "Normal.TableBody";
            this.textBox357.Value = "= Fields.TimeInInbox";
            // TotalDuration is in the rightmost column, index 6; textBox358 is declared before
            // textBox359 but renders after it.
            this.textBox358.Name = "textBox358";
            this.textBox358.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.3696203231811520D), Telerik.Reporting.Drawing.Unit.Cm(0.68262559175491330D));
            this.textBox358.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox358.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox358.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox358.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox358.Style.Font.Name = "Century Gothic";
            this.textBox358.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox358.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox358.StyleName = "Normal.TableBody";
            this.textBox358.Value = "= Fields.TotalDuration";
            this.textBox359.Name = "textBox359";
            this.textBox359.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.3067498207092290D), Telerik.Reporting.Drawing.Unit.Cm(0.6826257109642029D));
            this.textBox359.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox359.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox359.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox359.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox359.Style.Font.Name = "Century Gothic";
            this.textBox359.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox359.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox359.StyleName = "Normal.TableBody";
            this.textBox359.Value = "= Fields.ParkedTime";
            // This panel groups the counter section: the total-contacts text, the counter table,
            // two graphs, the rule line, the title and the description. Item locations set below
            // are relative to the panel.
            this.panelHandlingTimeCounter.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                        this.txtTotalCounterContacts,
                        this.tblHandlingTimeCounter,
                        this.grphHandlingTimeCounter,
                        this.grphHandlingTimeCounter1,
                        this.shape16,
                        this.txtHandlingTimeCounterTitle,
                        this.txtHandlingTimeCounterDescription});
            // Placed at the left edge, 41.2094 in down its container, 19.571 cm wide and 11.928 cm
            // tall, with a white background.
            this.panelHandlingTimeCounter.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.00D), Telerik.Reporting.Drawing.Unit.Inch(41.209358215332030D));
            this.panelHandlingTimeCounter.Name = "panelHandlingTimeCounter";
            this.panelHandlingTimeCounter.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847660D), Telerik.Reporting.Drawing.Unit.Cm(11.928006172180180D));
            this.panelHandlingTimeCounter.Style.BackgroundColor = System.Drawing.Color.White;
            // With Visible false, the panel and everything in it are left out of rendering unless
            // Visible is set to true before the report is processed.
            this.panelHandlingTimeCounter.Style.Visible = false;
            // Placed at 4.0428 cm, below the counter table, which ends at 2.3230 + 1.4446 = 3.7677
            // cm at design time. Its text is read from the class resources rather than written in
            // code.
            this.txtTotalCounterContacts.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23812499642372130D), Telerik.Reporting.Drawing.Unit.Cm(4.0428342819213870D));
            this.txtTotalCounterContacts.Name = "txtTotalCounterContacts";
            this.txtTotalCounterContacts.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.3818750381469730D), Telerik.Reporting.Drawing.Unit.Cm(0.50800156593322750D));
            this.txtTotalCounterContacts.Style.Font.Name = "Century Gothic";
            this.txtTotalCounterContacts.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtTotalCounterContacts.Value = resources.GetString("txtTotalCounterContacts.Value");
            // Three columns of 3.7625, 3.3045 and 2.6061 cm sum to 9.6732 cm, the table width. The
            // table starts at x 0.238 cm and ends at about 9.911 cm, left of
            // grphHandlingTimeCounter at 10.16 cm. Widening it by more than about 0.25 cm would
            // run into that graph.
            this.tblHandlingTimeCounter.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.7625241279602050D)));
            this.tblHandlingTimeCounter.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.3044931888580320D)));
            this.tblHandlingTimeCounter.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.6061489582061770D)));
            this.tblHandlingTimeCounter.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.68262577056884770D)));
            // Cells go in plain column order: Value in column 0, Value1 in column 1, and their sum
            // in column 2.
            this.tblHandlingTimeCounter.Body.SetCellContent(0, 0, this.textBox103);
            this.tblHandlingTimeCounter.Body.SetCellContent(0, 1, this.textBox104);
            this.tblHandlingTimeCounter.Body.SetCellContent(0, 2, this.textBox105);
            // textBox106, textBox107 and textBox108 head columns 0, 1 and 2, in the order the
            // groups are added.
            tableGroup61.ReportItem = this.textBox106;
            tableGroup62.ReportItem = this.textBox107;
            tableGroup63.Name = "group2";
            tableGroup63.ReportItem = this.textBox108;
            this.tblHandlingTimeCounter.ColumnGroups.Add(tableGroup61);
            this.tblHandlingTimeCounter.ColumnGroups.Add(tableGroup62);
            this.tblHandlingTimeCounter.ColumnGroups.Add(tableGroup63);
            // DataSource is null at this point; the cells read Value and Value1 from whatever
            // records the table is given.
            this.tblHandlingTimeCounter.DataSource = null;
            this.tblHandlingTimeCounter.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                        this.textBox103,
                        this.textBox104,
                        this.textBox105,
                        this.textBox106,
                        this.textBox107,
                        this.textBox108});
            this.tblHandlingTimeCounter.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23812499642372130D), Telerik.Reporting.Drawing.Unit.Cm(2.3230428695678710D));
            this.tblHandlingTimeCounter.Name = "tblHandlingTimeCounter";
            // Detail with a null grouping again makes the single body row repeat once per record.
            tableGroup64.Name = "group1";
            tableGroup65.ChildGroups.Add(tableGroup64);
            tableGroup65.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup65.Name = "Detail";
            this.tblHandlingTimeCounter.RowGroups.Add(tableGroup65);
            this.tblHandlingTimeCounter.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(9.673166275024414D), Telerik.Reporting.Drawing.Unit.Cm(1.4446263313293460D));
            this.tblHandlingTimeCounter.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblHandlingTimeCounter.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblHandlingTimeCounter.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblHandlingTimeCounter.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblHandlingTimeCounter.Style.Font.Name = "Century Gothic";
            this.tblHandlingTimeCounter.StyleName = "Normal.TableNormal";
            // textBox103 shows Fields.Value and is 3.7625 cm wide to match column 0.
            this.textBox103.Name = "textBox103";
            this.textBox103.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.7625243663787840D), Telerik.Reporting.Drawing.Unit.Cm(0.68262565135955810D));
            this.textBox103.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox103.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox103.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox103.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox103.Style.Font.Name = "Century Gothic";
            this.textBox103.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox103.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox103.StyleName = "Normal.TableBody";
            this.textBox103.Value = "= Fields.Value";
            this.textBox104.Name = "textBox104";
            this.textBox104.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.3044931888580320D), Telerik.Reporting.Drawing.Unit.Cm(0.68262565135955810D));
            this.textBox104.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox104.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox104.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox104.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox104.Style.Font.Name = "Century Gothic";
            this.textBox104.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox104.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox104.StyleName = "Normal.TableBody";
            this.textBox104.Value = "= Fields.Value1";
            // This cell sets the bottom border style and color but not BorderStyle.Default, unlike
            // the other two cells in this table.
            this.textBox105.Name = "textBox105";
            this.textBox105.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.6061491966247560D), Telerik.Reporting.Drawing.Unit.Cm(0.68262565135955810D));
            this.textBox105.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox105.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox105.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox105.Style.Font.Name = "Century Gothic";
            this.textBox105.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox105.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox105.StyleName = "Normal.TableBody";
            // The third column is computed per record from the two bound fields. For example,
            // Value 12 and Value1 30 show 42 in that row.
            this.textBox105.Value = "= (Fields.Value + Fields.Value1)";
            // grphHandlingTimeCounter sits to the right of the table at x 10.16 cm and is 9.128 cm
            // wide and 4.609 cm tall. It ends at 19.288 cm, inside the 19.571 cm panel.
            this.grphHandlingTimeCounter.DataSource = null;
            this.grphHandlingTimeCounter.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            // A zero line width draws no border around the legend; the plot area below is set the
            // same way.
            this.grphHandlingTimeCounter.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphHandlingTimeCounter.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(10.159999847412110D), Telerik.Reporting.Drawing.Unit.Cm(2.0055429935455320D));
            this.grphHandlingTimeCounter.Name = "grphHandlingTimeCounter";
            this.grphHandlingTimeCounter.NoDataMessage = "";
            this.grphHandlingTimeCounter.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.grphHandlingTimeCounter.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphHandlingTimeCounter.NoDataStyle.Font.Name = "Century Gothic";
            this.grphHandlingTimeCounter.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphHandlingTimeCounter.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphHandlingTimeCounter.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphHandlingTimeCounter.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphHandlingTimeCounter.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphHandlingTimeCounter.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(9.128128051757810D), Telerik.Reporting.Drawing.Unit.Cm(4.6088461875915530D));
            this.grphHandlingTimeCounter.Style.Font.Name = "Century Gothic";
            this.grphHandlingTimeCounter.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // 10 px of padding on each side keeps the plot away from the graph's edges.
            this.grphHandlingTimeCounter.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeCounter.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeCounter.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeCounter.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            // This graph is hidden, along with its title graphTitle8. Of the two graphs, only
            // grphHandlingTimeCounter1 renders when the panel is shown.
            this.grphHandlingTimeCounter.Style.Visible = false;
            // graphTitle8 takes the Left position and is hidden as well.
            graphTitle8.Position = Telerik.Reporting.GraphItemPosition.Left;
            graphTitle8.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle8.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle8.Style.Visible = false;
            graphTitle8.Text = "";
            this.grphHandlingTimeCounter.Titles.Add(graphTitle8);
            // grphHandlingTimeCounter1 spans nearly the full panel width, 18.99 cm from x 0.238
            // cm. It starts at 6.609 cm and is 5.08 cm (2 in) tall, so it ends at 11.689 cm,
            // inside the 11.928 cm panel.
            this.grphHandlingTimeCounter1.DataSource = null;
            this.grphHandlingTimeCounter1.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphHandlingTimeCounter1.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphHandlingTimeCounter1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23812499642372130D), Telerik.Reporting.Drawing.Unit.Cm(6.6092929840087890D));
            this.grphHandlingTimeCounter1.Name = "grphHandlingTimeCounter1";
            this.grphHandlingTimeCounter1.NoDataMessage = "";
            this.grphHandlingTimeCounter1.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.grphHandlingTimeCounter1.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphHandlingTimeCounter1.NoDataStyle.Font.Name = "Century Gothic";
            this.grphHandlingTimeCounter1.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphHandlingTimeCounter1.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphHandlingTimeCounter1.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphHandlingTimeCounter1.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphHandlingTimeCounter1.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphHandlingTimeCounter1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(18.989999771118160D), Telerik.Reporting.Drawing.Unit.Cm(5.0799999237060550D));
            this.grphHandlingTimeCounter1.Style.Font.Name = "Century Gothic";
            this.grphHandlingTimeCounter1.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeCounter1.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeCounter1.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeCounter1.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            // Set visible, but it still renders only when panelHandlingTimeCounter itself is
            // visible.
            this.grphHandlingTimeCounter1.Style.Visible = true;
            // The only title on the visible graph. Position Left places it beside the plot area
            // rather than above it.
            graphTitle9.Position = Telerik.Reporting.GraphItemPosition.Left;
            graphTitle9.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle9.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle9.Text = "Average handling time";
            this.grphHandlingTimeCounter1.Titles.Add(graphTitle9);
            // Rule line at 0.762 cm, like shape35 and shape36. Its 19.558 cm width fits inside the
            // 19.571 cm panel.
            this.shape16.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.76200127601623540D));
            this.shape16.Name = "shape16";
            this.shape16.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape16.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575200D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape16.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape16.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // The title starts 0.0917 in from the top, slightly lower than the two letter titles
            // at 0.0833 in, with the same width, height and color. Its bottom edge is at about
            // 0.2917 in (0.741 cm), still above the rule line at 0.762 cm.
            this.txtHandlingTimeCounterTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.09166717529296875D));
            this.txtHandlingTimeCounterTitle.Name = "txtHandlingTimeCounterTitle";
            this.txtHandlingTimeCounterTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4750390052795410D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648900D));
            this.txtHandlingTimeCounterTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtHandlingTimeCounterTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
        }
    }
}
