/*
 * Lays out two employee summary sections of the daily report, a channel-wise table and an
 * email-wise table, each introduced by an accent-coloured title, a horizontal rule and a short
 * description, along with eight loose styled text boxes bound to per-row fields.
 * InitializeChannelStatusAndEmailSummaries creates only local formatting rules and table groups.
 * It then sets size, border, font and bound expression on each existing report item. Each table is
 * assembled last in its block, from its column widths, one body row, cell contents, header column
 * groups and a detail row group. At render time each table pulls its rows through a DataSource
 * binding to a field of the current data item, and rules testing IsTotal turn total rows bold.
 */
namespace Dorneno.Kcs.Reports.Native {
    using Telerik.Reporting.Drawing;
    using Telerik.Reporting;
    using System.Drawing;

    public partial class GeneralDailyReport : Telerik.Reporting.Report {
        /// <summary>
        /// Configures report items that are fields of this partial class, so those fields must
        /// already be instantiated when it runs: every statement dereferences one of them. It
        /// creates only the FormattingRule and TableGroup objects declared at its top. Layout
        /// follows a fixed top-to-bottom order per section. The title comes first, then a rule just
        /// under it, then the description, then the table. The positions below are chosen so each
        /// item starts just after the previous one ends.
        /// </summary>
        private void InitializeChannelStatusAndEmailSummaries() {
            // formattingrule1 is a single instance shared by the eight text boxes configured
            // first, textBox255 through textBox54. Any edit to its filter or style therefore
            // applies to all eight at once.
            Telerik.Reporting.Drawing.FormattingRule formattingrule1 = new Telerik.Reporting.Drawing.FormattingRule();
            // group21 to group30 become the ten column groups of the channel-wise table, one per
            // column. group31 becomes its detail row group, and group1 is nested under it.
            Telerik.Reporting.TableGroup group21 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group22 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group23 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group24 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group25 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group26 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group27 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group28 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group29 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group30 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group31 = new Telerik.Reporting.TableGroup();
            // group1 gets its name and its parent (group31) further down, where the channel
            // table's row groups are built.
            Telerik.Reporting.TableGroup group1 = new Telerik.Reporting.TableGroup();
            // formattingrule2 and formattingrule3 carry the same IsTotal filter and bold style as
            // formattingrule1 but are separate objects. Editing one of them leaves the others
            // unchanged. formattingrule2 serves nine channel-table cells, and formattingrule3
            // serves only textBox94.
            Telerik.Reporting.Drawing.FormattingRule formattingrule2 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingrule3 = new Telerik.Reporting.Drawing.FormattingRule();
            // group32 to group37 become the six column groups of the email-wise table. group41
            // becomes its detail row group, and group38 is nested under it. Declaration order does
            // not matter here, because only the Add calls further down fix their positions.
            Telerik.Reporting.TableGroup group32 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group33 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group34 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group35 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group36 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group37 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group41 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group38 = new Telerik.Reporting.TableGroup();

            // 
            // textBox255
            // 
            formattingrule1.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsTotal", Telerik.Reporting.FilterOperator.Equal, "True"));
            // The filter above compares each row's IsTotal field with "True". When it matches,
            // this style makes the text bold, and other rows keep normal weight. Only Bold is set
            // by the rule, so borders, padding and alignment come from the box's own settings
            // below on every row.
            formattingrule1.Style.Font.Bold = true;
            // Attaching the rule through ConditionalFormatting means it is evaluated per rendered
            // row, not once for the whole box. A total row and a detail row from the same data can
            // therefore look different.
            this.textBox255.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingrule1});
            this.textBox255.Name = "textBox255";
            // All eight loose boxes share the 0.683 cm height of the table body rows below. Their
            // widths add up to 19.383 cm (3.266 + 2.366 + 3.005 + 2.007 + 2.271 + 2.15 + 2 +
            // 2.318). Keep that total in mind if they are laid side by side and one width changes.
            this.textBox255.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.2660000324249268D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            // The default border is solid but transparent, so it draws nothing. Only the bottom
            // edge is overridden to a dotted light-gray line, which leaves a faint divider under
            // each row and no visible side or top borders.
            this.textBox255.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox255.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox255.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox255.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox255.Style.Font.Name = "Century Gothic";
            // 0.1 in of left padding is 0.254 cm. It keeps left-aligned text from touching the
            // cell's left edge and applies the same inset in every box of this section.
            this.textBox255.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox255.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox255.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // The Normal.TableBody style name applies the shared table-body style. The explicit
            // Style assignments above take precedence over matching properties from it, so
            // changing the shared style will not undo them.
            this.textBox255.StyleName = "Normal.TableBody";
            // A value beginning with "=" is an expression evaluated per data row. This box prints
            // the row's EmployeeName field rather than fixed text.
            this.textBox255.Value = "= Fields.EmployeeName";
            // 
            // textBox257
            // 
            this.textBox257.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingrule1});
            // Same look and rule as textBox255; only the width (2.366 cm) and the bound field
            // (Column1) differ. When editing one of these boxes, copy the whole block of style
            // lines, not just the Value.
            this.textBox257.Name = "textBox257";
            this.textBox257.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.365999937057495D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox257.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox257.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox257.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox257.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox257.Style.Font.Name = "Century Gothic";
            this.textBox257.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox257.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox257.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox257.StyleName = "Normal.TableBody";
            // The ColumnN fields are bound out of numeric order across these boxes. textBox257
            // shows Column1, textBox261 Column4, textBox262 Column3, textBox263 Column2 and
            // textBox264 Column5. Match a column by its Value string, never by the box's number.
            this.textBox257.Value = "= Fields.Column1";
            // 
            // textBox260
            // 
            this.textBox260.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingrule1});
            // textBox260 shows LoginTime and, at 3.005 cm, is the second widest of the eight boxes
            // after textBox255.
            this.textBox260.Name = "textBox260";
            this.textBox260.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.005000114440918D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox260.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox260.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox260.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox260.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox260.Style.Font.Name = "Century Gothic";
            this.textBox260.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox260.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox260.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox260.StyleName = "Normal.TableBody";
            this.textBox260.Value = "= Fields.LoginTime";
            // 
            // textBox261
            // 
            this.textBox261.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingrule1});
            // textBox261 is the narrowest box in this group apart from textBox264, at 2.007 cm,
            // and carries Column4.
            this.textBox261.Name = "textBox261";
            this.textBox261.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.006999969482422D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox261.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox261.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox261.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox261.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox261.Style.Font.Name = "Century Gothic";
            this.textBox261.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox261.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox261.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox261.StyleName = "Normal.TableBody";
            this.textBox261.Value = "= Fields.Column4";
            // 
            // textBox262
            // 
            this.textBox262.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingrule1});
            // textBox262 repeats the same border, font and padding pattern, bound to Column3 at
            // 2.271 cm wide.
            this.textBox262.Name = "textBox262";
            this.textBox262.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.2709999084472656D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox262.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox262.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox262.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox262.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox262.Style.Font.Name = "Century Gothic";
            this.textBox262.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox262.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox262.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox262.StyleName = "Normal.TableBody";
            this.textBox262.Value = "= Fields.Column3";
            // 
            // textBox263
            // 
            this.textBox263.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingrule1});
            // textBox263 repeats the pattern for Column2 at 2.15 cm wide.
            this.textBox263.Name = "textBox263";
            this.textBox263.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1500000953674316D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox263.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox263.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox263.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox263.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox263.Style.Font.Name = "Century Gothic";
            this.textBox263.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox263.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox263.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox263.StyleName = "Normal.TableBody";
            this.textBox263.Value = "= Fields.Column2";
            // 
            // textBox264
            // 
            this.textBox264.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingrule1});
            // textBox264 is exactly 2 cm wide and shows Column5.
            this.textBox264.Name = "textBox264";
            this.textBox264.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox264.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox264.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox264.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox264.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox264.Style.Font.Name = "Century Gothic";
            this.textBox264.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox264.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox264.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox264.StyleName = "Normal.TableBody";
            this.textBox264.Value = "= Fields.Column5";
            // 
            // textBox54
            // 
            this.textBox54.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingrule1});
            // textBox54 is the last box sharing formattingrule1. It is 2.318 cm wide.
            this.textBox54.Name = "textBox54";
            this.textBox54.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.318000078201294D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000877380371D));
            this.textBox54.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox54.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox54.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox54.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox54.Style.Font.Name = "Century Gothic";
            this.textBox54.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox54.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox54.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox54.StyleName = "Normal.TableBody";
            // The bound field name is used as it stands. If the data item has no such field, this
            // cell is what would change, since the expression is resolved per row like the others.
            this.textBox54.Value = "= Fields.Unknown";
            // 
            // shape29
            // 
            this.shape29.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.9290000200271606D));
            this.shape29.Name = "shape29";
            // An EW line shape draws a horizontal line across the item's box. Here it runs the
            // full 19.558 cm width, while the 0.072 in height (about 0.183 cm) gives the box its
            // thickness.
            this.shape29.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape29.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07199999690055847D));
            this.shape29.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            // The RGB triple (176, 21, 19) is repeated literally on all three rules and both
            // section titles. Changing the accent colour means editing each of those five places,
            // because no shared style or constant is used.
            this.shape29.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // txtChannelWiseEmployeeSummary
            // 
            this.txtChannelWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.1120000034570694D), Telerik.Reporting.Drawing.Unit.Inch(1.968999981880188D));
            this.txtChannelWiseEmployeeSummary.Name = "txtChannelWiseEmployeeSummary";
            // The title is 7.475 in (about 18.987 cm) wide, a little narrower than the 19.558 cm
            // rule beneath it.
            this.txtChannelWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.474999904632568D), Telerik.Reporting.Drawing.Unit.Inch(0.20000000298023224D));
            this.txtChannelWiseEmployeeSummary.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // At 14 pt the title is larger than the 9 pt description, and unlike the description
            // it sets no font name, so it takes the font from the inherited style.
            this.txtChannelWiseEmployeeSummary.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtChannelWiseEmployeeSummary.Style.Font.Strikeout = false;
            this.txtChannelWiseEmployeeSummary.Style.Font.Underline = false;
            // Bottom vertical alignment keeps the title text against the lower edge of its box,
            // next to the rule placed directly beneath it.
            this.txtChannelWiseEmployeeSummary.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            // The title is fixed text, not an expression, because it does not start with "=". It
            // reads the same for every data item.
            this.txtChannelWiseEmployeeSummary.Value = "Channel-wise employee\'s summary";
            // 
            // shape14
            // 
            this.shape14.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.04800000041723251D), Telerik.Reporting.Drawing.Unit.Cm(5.5289998054504395D));
            this.shape14.Name = "shape14";
            this.shape14.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape14.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07199999690055847D));
            this.shape14.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape14.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // txtChannelWiseEmployeeDescription
            // 
            this.txtChannelWiseEmployeeDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.28600001335144043D), Telerik.Reporting.Drawing.Unit.Cm(5.767000198364258D));
            this.txtChannelWiseEmployeeDescription.Name = "txtChannelWiseEmployeeDescription";
            this.txtChannelWiseEmployeeDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.049999237060547D), Telerik.Reporting.Drawing.Unit.Cm(1.0160000324249268D));
            this.txtChannelWiseEmployeeDescription.Style.Font.Name = "Century Gothic";
            this.txtChannelWiseEmployeeDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // Fixed text, not bound to a field; it renders the same for every data item.
            this.txtChannelWiseEmployeeDescription.Value = "Channel-wise employee\'s summary description";
            // 
            // tblChannelWiseEmployeeSummary
            // 
            this.tblChannelWiseEmployeeSummary.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.EmployeeChannelWiseSummary"));
            // Ten columns, left to right. Their widths add up to 19.849 cm (3.205 + 2.133 + 2.17 +
            // 2.122 + 2 + 1.61 + 1.599 + 1.677 + 1.636 + 1.697), which is exactly the table width
            // set further down. A width change here needs the table Size updated to match.
            this.tblChannelWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.205000162124634D)));
            this.tblChannelWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.133000135421753D)));
            this.tblChannelWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.1700000762939453D)));
            this.tblChannelWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.121999740600586D)));
            this.tblChannelWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2D)));
            this.tblChannelWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.6100002527236938D)));
            this.tblChannelWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.5989999771118164D)));
            this.tblChannelWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.6770001649856567D)));
            this.tblChannelWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.6360002756118774D)));
            this.tblChannelWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.6970001459121704D)));
            // One body row of 0.683 cm. The detail row group repeats it once per record, so the
            // table's rendered height grows with the number of rows in the bound collection.
            this.tblChannelWiseEmployeeSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6830000877380371D)));
            // SetCellContent takes (row, column), and the calls are not in column order. Column 0
            // is textBox51 EmployeeName, 1 textBox55 LoginTime, 2 textBox52 WorkedTime, 3
            // textBox90 IdleTime, 4 textBox94 Productivity, then 5 to 9 textBox86, textBox83,
            // textBox252, textBox50, textBox256 for Column1 to Column5.
            this.tblChannelWiseEmployeeSummary.Body.SetCellContent(0, 0, this.textBox51);
            this.tblChannelWiseEmployeeSummary.Body.SetCellContent(0, 2, this.textBox52);
            this.tblChannelWiseEmployeeSummary.Body.SetCellContent(0, 1, this.textBox55);
            this.tblChannelWiseEmployeeSummary.Body.SetCellContent(0, 6, this.textBox83);
            this.tblChannelWiseEmployeeSummary.Body.SetCellContent(0, 5, this.textBox86);
            this.tblChannelWiseEmployeeSummary.Body.SetCellContent(0, 3, this.textBox90);
            this.tblChannelWiseEmployeeSummary.Body.SetCellContent(0, 7, this.textBox252);
            this.tblChannelWiseEmployeeSummary.Body.SetCellContent(0, 8, this.textBox50);
            this.tblChannelWiseEmployeeSummary.Body.SetCellContent(0, 9, this.textBox256);
            this.tblChannelWiseEmployeeSummary.Body.SetCellContent(0, 4, this.textBox94);
            // Each column group's ReportItem is the header cell of one column. group21 with
            // textBox91 heads column 0, and group30 with textBox277 heads column 9. The header
            // boxes' text and styles are not set in this method.
            group21.ReportItem = this.textBox91;
            // group21 and group23 are left without a Name, and the rest get names that do not
            // follow their variable numbers (group22 is "group3", group30 is "group20"). Look
            // groups up by ReportItem, not by name.
            group22.Name = "group3";
            group22.ReportItem = this.textBox92;
            group23.ReportItem = this.textBox204;
            group24.Name = "group11";
            group24.ReportItem = this.textBox227;
            group25.Name = "group22";
            group25.ReportItem = this.textBox53;
            group26.Name = "group10";
            group26.ReportItem = this.textBox250;
            group27.Name = "group9";
            group27.ReportItem = this.textBox251;
            group28.Name = "group19";
            group28.ReportItem = this.textBox254;
            group29.Name = "group21";
            group29.ReportItem = this.textBox279;
            group30.Name = "group20";
            group30.ReportItem = this.textBox277;
            // The order of these Add calls, not the variable names, decides which header sits over
            // which body column. Reordering them would put headers over the wrong cells.
            this.tblChannelWiseEmployeeSummary.ColumnGroups.Add(group21);
            this.tblChannelWiseEmployeeSummary.ColumnGroups.Add(group22);
            this.tblChannelWiseEmployeeSummary.ColumnGroups.Add(group23);
            this.tblChannelWiseEmployeeSummary.ColumnGroups.Add(group24);
            this.tblChannelWiseEmployeeSummary.ColumnGroups.Add(group25);
            this.tblChannelWiseEmployeeSummary.ColumnGroups.Add(group26);
            this.tblChannelWiseEmployeeSummary.ColumnGroups.Add(group27);
            this.tblChannelWiseEmployeeSummary.ColumnGroups.Add(group28);
            this.tblChannelWiseEmployeeSummary.ColumnGroups.Add(group29);
            this.tblChannelWiseEmployeeSummary.ColumnGroups.Add(group30);
            // When the table breaks across pages, the header row formed by the column groups is
            // printed again at the top of each page.
            this.tblChannelWiseEmployeeSummary.ColumnHeadersPrintOnEveryPage = true;
            // The static DataSource is null; the table gets its rows only from the binding added
            // above, which is evaluated during report processing.
            this.tblChannelWiseEmployeeSummary.DataSource = null;
            // Registers all twenty items, the ten body cells followed by the ten header boxes, as
            // children of the table. Each cell also has to be placed by SetCellContent or a
            // group's ReportItem to appear in the grid.
            this.tblChannelWiseEmployeeSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox51,
            this.textBox52,
            this.textBox55,
            this.textBox83,
            this.textBox86,
            this.textBox90,
            this.textBox252,
            this.textBox50,
            this.textBox256,
            this.textBox94,
            this.textBox91,
            this.textBox92,
            this.textBox204,
            this.textBox227,
            this.textBox53,
            this.textBox250,
            this.textBox251,
            this.textBox254,
            this.textBox279,
            this.textBox277});
            // KeepTogether is off, so a long table may start on one page and continue on the next
            // instead of being pushed whole onto a new page.
            this.tblChannelWiseEmployeeSummary.KeepTogether = false;
            // Placed at x 0.048 cm, aligned with shape14, and y 7.053 cm, just after the
            // description that ends at 6.783 cm.
            this.tblChannelWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.04800000041723251D), Telerik.Reporting.Drawing.Unit.Cm(7.052999973297119D));
            this.tblChannelWiseEmployeeSummary.Name = "tblChannelWiseEmployeeSummary";
            this.tblChannelWiseEmployeeSummary.NoDataMessage = "";
            // NoDataStyle only affects what is drawn when the bound collection has no rows: a
            // dotted border, Firebrick 11 pt Century Gothic text, centred both ways.
            this.tblChannelWiseEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblChannelWiseEmployeeSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblChannelWiseEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblChannelWiseEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblChannelWiseEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblChannelWiseEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // group1 is nested under the Detail group and gets no Groupings of its own; group31 is
            // the group that decides how rows repeat.
            group1.Name = "group1";
            group31.ChildGroups.Add(group1);
            // A Grouping with a null expression makes group31 a detail group. It emits one body
            // row for every record in the bound data instead of one row per distinct key, so
            // duplicate records each get their own row.
            group31.Groupings.Add(new Telerik.Reporting.Grouping(null));
            group31.Name = "Detail";
            // The Detail group is the table's only row group, so the body has no group headers or
            // footers of its own. Any totals have to arrive as data rows, which the IsTotal rules
            // then make bold.
            this.tblChannelWiseEmployeeSummary.RowGroups.Add(group31);
            // 19.849 cm is the sum of the ten column widths. The 1.445 cm height is the 0.683 cm
            // body row plus 0.762 cm left for the header row.
            this.tblChannelWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.849000930786133D), Telerik.Reporting.Drawing.Unit.Cm(1.4450000524520874D));
            // The table itself uses the same transparent-default and dotted light-gray bottom
            // border pattern as its cells.
            this.tblChannelWiseEmployeeSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblChannelWiseEmployeeSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblChannelWiseEmployeeSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblChannelWiseEmployeeSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblChannelWiseEmployeeSummary.Style.Font.Name = "Century Gothic";
            // Normal.TableNormal styles the table as a whole, while each cell uses
            // Normal.TableBody.
            this.tblChannelWiseEmployeeSummary.StyleName = "Normal.TableNormal";
            // 
            // textBox51
            // 
            formattingrule2.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsTotal", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingrule2.Style.Font.Bold = true;
            this.textBox51.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingrule2});
            // textBox51 fills column 0; its 3.205 cm width equals that column's width. Each cell
            // width below likewise matches its column, up to float noise.
            this.textBox51.Name = "textBox51";
            this.textBox51.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.2049999237060547D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox51.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox51.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox51.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox51.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox51.Style.Font.Name = "Century Gothic";
            this.textBox51.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox51.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox51.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox51.StyleName = "Normal.TableBody";
            // Column 0 shows the employee name for each record, bold when the record's IsTotal is
            // true.
            this.textBox51.Value = "= Fields.EmployeeName";
            // 
            // textBox52
            // 
            this.textBox52.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingrule2});
            // textBox52 fills column 2, 2.17 cm wide, and shows WorkedTime.
            this.textBox52.Name = "textBox52";
            this.textBox52.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1700000762939453D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox52.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox52.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox52.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox52.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox52.Style.Font.Name = "Century Gothic";
            this.textBox52.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox52.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox52.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox52.StyleName = "Normal.TableBody";
            this.textBox52.Value = "= Fields.WorkedTime";
            // 
            // textBox55
            // 
            this.textBox55.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingrule2});
            // textBox55 fills column 1, 2.133 cm wide, and shows LoginTime.
            this.textBox55.Name = "textBox55";
            this.textBox55.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.132999897003174D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox55.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox55.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox55.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox55.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox55.Style.Font.Name = "Century Gothic";
            this.textBox55.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox55.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox55.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox55.StyleName = "Normal.TableBody";
            this.textBox55.Value = "= Fields.LoginTime";
            // 
            // textBox83
            // 
            this.textBox83.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingrule2});
            // textBox83 fills column 6, 1.599 cm wide. It is bound to Column2 even though it sits
            // in the seventh column.
            this.textBox83.Name = "textBox83";
            this.textBox83.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.5989999771118164D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox83.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox83.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox83.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox83.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox83.Style.Font.Name = "Century Gothic";
            this.textBox83.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox83.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox83.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox83.StyleName = "Normal.TableBody";
            this.textBox83.Value = "= Fields.Column2";
            // 
            // textBox86
            // 
            this.textBox86.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingrule2});
            // textBox86 fills column 5, 1.61 cm wide, bound to Column1. Columns 5 to 9 carry
            // Column1 to Column5 in order.
            this.textBox86.Name = "textBox86";
            this.textBox86.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.6100000143051147D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox86.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox86.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox86.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox86.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox86.Style.Font.Name = "Century Gothic";
            this.textBox86.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox86.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox86.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox86.StyleName = "Normal.TableBody";
            this.textBox86.Value = "= Fields.Column1";
            // 
            // textBox90
            // 
            this.textBox90.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingrule2});
            // textBox90 fills column 3, 2.122 cm wide, and shows IdleTime.
            this.textBox90.Name = "textBox90";
            this.textBox90.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.121999979019165D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox90.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox90.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox90.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox90.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox90.Style.Font.Name = "Century Gothic";
            this.textBox90.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox90.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox90.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox90.StyleName = "Normal.TableBody";
            this.textBox90.Value = "= Fields.IdleTime";
            // 
            // textBox252
            // 
            this.textBox252.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingrule2});
            // textBox252 fills column 7, 1.677 cm wide, bound to Column3.
            this.textBox252.Name = "textBox252";
            this.textBox252.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.6770000457763672D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox252.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox252.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox252.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox252.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox252.Style.Font.Name = "Century Gothic";
            this.textBox252.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox252.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox252.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox252.StyleName = "Normal.TableBody";
            this.textBox252.Value = "= Fields.Column3";
            // 
            // textBox50
            // 
            this.textBox50.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingrule2});
            // textBox50 fills column 8, 1.636 cm wide, bound to Column4.
            this.textBox50.Name = "textBox50";
            this.textBox50.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.6360000371932983D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox50.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox50.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox50.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox50.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox50.Style.Font.Name = "Century Gothic";
            this.textBox50.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox50.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox50.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox50.StyleName = "Normal.TableBody";
            this.textBox50.Value = "= Fields.Column4";
            // 
            // textBox256
            // 
            this.textBox256.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingrule2});
            // textBox256 fills the last column, 9, at 1.697 cm, bound to Column5.
            this.textBox256.Name = "textBox256";
            this.textBox256.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.6970000267028809D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox256.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox256.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox256.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox256.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox256.Style.Font.Name = "Century Gothic";
            this.textBox256.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox256.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox256.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox256.StyleName = "Normal.TableBody";
            this.textBox256.Value = "= Fields.Column5";
            // 
            // textBox94
            // 
            formattingrule3.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsTotal", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingrule3.Style.Font.Bold = true;
            this.textBox94.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingrule3});
            // textBox94 fills column 4 at exactly 2 cm.
            this.textBox94.Name = "textBox94";
            this.textBox94.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox94.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox94.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox94.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox94.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox94.Style.Font.Name = "Century Gothic";
            this.textBox94.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            // Unlike every other cell here, no TextAlign is set. Its horizontal alignment comes
            // from the Normal.TableBody style or the default rather than being forced to Left.
            this.textBox94.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox94.StyleName = "Normal.TableBody";
            // Column 4 shows each record's Productivity value.
            this.textBox94.Value = "= Fields.Productivity";
            // 
            // txtEmailWiseEmployeeTitle
            // 
            this.txtEmailWiseEmployeeTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.1120000034570694D), Telerik.Reporting.Drawing.Unit.Inch(3.8580000400543213D));
            this.txtEmailWiseEmployeeTitle.Name = "txtEmailWiseEmployeeTitle";
            this.txtEmailWiseEmployeeTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.474999904632568D), Telerik.Reporting.Drawing.Unit.Inch(0.20000000298023224D));
            this.txtEmailWiseEmployeeTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtEmailWiseEmployeeTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtEmailWiseEmployeeTitle.Style.Font.Strikeout = false;
            this.txtEmailWiseEmployeeTitle.Style.Font.Underline = false;
            this.txtEmailWiseEmployeeTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            // Fixed title text, same size, colour and bottom alignment as the channel-wise title.
            this.txtEmailWiseEmployeeTitle.Value = "Email-wise employee\'s summary";
            // 
            // txtEmailWiseEmployeeDescription
            // 
            this.txtEmailWiseEmployeeDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.28600001335144043D), Telerik.Reporting.Drawing.Unit.Cm(10.562000274658203D));
            this.txtEmailWiseEmployeeDescription.Name = "txtEmailWiseEmployeeDescription";
            this.txtEmailWiseEmployeeDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.049999237060547D), Telerik.Reporting.Drawing.Unit.Cm(1.0160000324249268D));
            this.txtEmailWiseEmployeeDescription.Style.Font.Name = "Century Gothic";
            this.txtEmailWiseEmployeeDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtEmailWiseEmployeeDescription.Value = "Email-wise employee\'s summary description";
            // 
            // shape30
            // 
            this.shape30.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.05299999937415123D), Telerik.Reporting.Drawing.Unit.Cm(10.329000473022461D));
            this.shape30.Name = "shape30";
            this.shape30.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape30.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07199999690055847D));
            this.shape30.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape30.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // tblEmailWiseEmployeeSummary
            // 
            this.tblEmailWiseEmployeeSummary.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.EmployeeEmailWiseSummary"));
            // Six columns whose widths add up to 19.106 cm (3.245 + 2.793 + 3.36 + 3.61 + 3.16 +
            // 2.938), equal to this table's width set further down.
            this.tblEmailWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.2450003623962402D)));
            this.tblEmailWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.7930002212524414D)));
            this.tblEmailWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.3600001335144043D)));
            this.tblEmailWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.6100003719329834D)));
            this.tblEmailWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.1600000858306885D)));
            this.tblEmailWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.937999725341797D)));
            this.tblEmailWiseEmployeeSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6830000877380371D)));
            // As above, calls are out of column order. Column 0 holds textBox199, 1 textBox268, 2
            // textBox259, 3 textBox278, 4 textBox276, 5 textBox269. None of these six cells gets
            // its style or value in this method.
            this.tblEmailWiseEmployeeSummary.Body.SetCellContent(0, 0, this.textBox199);
            this.tblEmailWiseEmployeeSummary.Body.SetCellContent(0, 2, this.textBox259);
            this.tblEmailWiseEmployeeSummary.Body.SetCellContent(0, 1, this.textBox268);
            this.tblEmailWiseEmployeeSummary.Body.SetCellContent(0, 5, this.textBox269);
            this.tblEmailWiseEmployeeSummary.Body.SetCellContent(0, 4, this.textBox276);
            this.tblEmailWiseEmployeeSummary.Body.SetCellContent(0, 3, this.textBox278);
            // In Add order, group32 (textBox283) heads column 0 through group37 (textBox288)
            // heading column 5. group32 and group34 are left unnamed.
            group32.ReportItem = this.textBox283;
            group33.Name = "group3";
            group33.ReportItem = this.textBox284;
            group34.ReportItem = this.textBox285;
            group35.Name = "group11";
            group35.ReportItem = this.textBox286;
            group36.Name = "group10";
            group36.ReportItem = this.textBox287;
            group37.Name = "group9";
            group37.ReportItem = this.textBox288;
            // Add order fixes header-to-column pairing here too; keep it aligned with the
            // SetCellContent columns above.
            this.tblEmailWiseEmployeeSummary.ColumnGroups.Add(group32);
            this.tblEmailWiseEmployeeSummary.ColumnGroups.Add(group33);
            this.tblEmailWiseEmployeeSummary.ColumnGroups.Add(group34);
            this.tblEmailWiseEmployeeSummary.ColumnGroups.Add(group35);
            this.tblEmailWiseEmployeeSummary.ColumnGroups.Add(group36);
            this.tblEmailWiseEmployeeSummary.ColumnGroups.Add(group37);
            // The header row repeats on each page the email table spans.
            this.tblEmailWiseEmployeeSummary.ColumnHeadersPrintOnEveryPage = true;
            // A null static DataSource is replaced during processing by the binding added above.
            this.tblEmailWiseEmployeeSummary.DataSource = null;
            // Twelve children: the six body cells followed by the six header boxes.
            this.tblEmailWiseEmployeeSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox199,
            this.textBox259,
            this.textBox268,
            this.textBox269,
            this.textBox276,
            this.textBox278,
            this.textBox283,
            this.textBox284,
            this.textBox285,
            this.textBox286,
            this.textBox287,
            this.textBox288});
            // The table may split across pages rather than jump whole to the next page.
            this.tblEmailWiseEmployeeSummary.KeepTogether = false;
            // Placed at y 11.853 cm, below the description that ends at 11.578 cm. Anything
            // inserted above needs this and later positions shifted.
            this.tblEmailWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.05299999937415123D), Telerik.Reporting.Drawing.Unit.Cm(11.852999687194824D));
            this.tblEmailWiseEmployeeSummary.Name = "tblEmailWiseEmployeeSummary";
            this.tblEmailWiseEmployeeSummary.NoDataMessage = "";
            // Same no-data styling as the channel table: dotted border and Firebrick 11 pt centred
            // text.
            this.tblEmailWiseEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblEmailWiseEmployeeSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblEmailWiseEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblEmailWiseEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblEmailWiseEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblEmailWiseEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // Same detail pattern as the channel table: group38 is nested under group41 and has no
            // grouping of its own.
            group38.Name = "group1";
            group41.ChildGroups.Add(group38);
            // The null-expression Grouping makes group41 a detail group, giving one body row per
            // record in the email-wise collection.
            group41.Groupings.Add(new Telerik.Reporting.Grouping(null));
            group41.Name = "Detail";
            this.tblEmailWiseEmployeeSummary.RowGroups.Add(group41);
            // Width 19.106 cm is the column sum; height 1.445 cm is the same 0.683 cm body row
            // plus 0.762 cm header split as the channel table.
            this.tblEmailWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.106000900268555D), Telerik.Reporting.Drawing.Unit.Cm(1.4450000524520874D));
            this.tblEmailWiseEmployeeSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblEmailWiseEmployeeSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblEmailWiseEmployeeSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblEmailWiseEmployeeSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblEmailWiseEmployeeSummary.Style.Font.Name = "Century Gothic";
            // Same table-level style name and dotted bottom border as the channel table, so both
            // sections render with matching frames.
            this.tblEmailWiseEmployeeSummary.StyleName = "Normal.TableNormal";
        }
    }
}
