/*
 * Lays out three employee summary sections of the quarterly location report: product-wise,
 * question-wise and themepage-wise, stacked top to bottom in that order on the page. Each section
 * has four parts: a colored 14 pt title, a thin horizontal line directly under it, a 9 pt
 * description box, and a Telerik table. Each table's single body row is bound to record fields and
 * repeats once per record. The tables are left with a null DataSource, so data has to be bound to
 * them before they render rows. The method dereferences report item fields of this partial class,
 * so those objects must already be constructed when it runs, or it throws a
 * NullReferenceException.
 */
namespace Dorneno.Kcs.Reports.Native
{
    /// <summary>
    /// Summary description for LocationQuarterlyReport.
    /// </summary>
    public partial class LocationQuarterlyReport
    {
        /// <summary>
        /// Configures design-time layout and styling for the three sections by setting properties
        /// and attaching items to the tables; it reads no data. The product-wise and themepage-wise
        /// tables are built in the same sequence: body columns and row, cell contents, header
        /// column groups, table properties, detail row group, size and style, then per-cell styling
        /// and field bindings. The question-wise table follows the same sequence from cell contents
        /// onward.
        /// </summary>
        private void InitializeQuestionProductAndThemeEmployeeSummaries()
        {
            // Thirty TableGroup objects are created up front and attached further down, each to
            // exactly one table, as a column header group or as part of the detail row grouping.
            // Numbers 94–99, 181, 182, 190 and 191 go to the question-wise table, 211–220 to the
            // themepage-wise table, and 231–240 to the product-wise table.
            Telerik.Reporting.TableGroup tableGroup94 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup95 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup96 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup97 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup98 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup99 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup181 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup182 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup190 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup191 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup211 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup212 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup213 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup214 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup215 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup216 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup217 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup218 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup219 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup220 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup231 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup232 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup233 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup234 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup235 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup236 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup237 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup238 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup239 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup240 = new Telerik.Reporting.TableGroup();

            // --- QuestionWiseEmployeeSummary Table Cells Content ---
            this.tblQuestionWiseEmployeeSummary.Body.SetCellContent(0, 0, this.textBox141);
            // The row index is always 0 because the body has one row; only the column index
            // decides where a text box renders, so these calls need not follow column order. From
            // the bindings below, the columns are: 0 Name, 1 TopicName, 2 Total, 3 DirectHandling,
            // 4 Transfer, 5 CallbackNote, 6 PercentageDirectHandling, 7 AverageCallDuration.
            this.tblQuestionWiseEmployeeSummary.Body.SetCellContent(0, 5, this.textBox142);
            this.tblQuestionWiseEmployeeSummary.Body.SetCellContent(0, 4, this.textBox143);
            this.tblQuestionWiseEmployeeSummary.Body.SetCellContent(0, 3, this.textBox144);
            this.tblQuestionWiseEmployeeSummary.Body.SetCellContent(0, 1, this.textBox145);
            this.tblQuestionWiseEmployeeSummary.Body.SetCellContent(0, 7, this.textBox146);
            this.tblQuestionWiseEmployeeSummary.Body.SetCellContent(0, 6, this.textBox147);
            this.tblQuestionWiseEmployeeSummary.Body.SetCellContent(0, 2, this.textBox112);

            // --- Column Groups ---
            tableGroup94.ReportItem = this.textBox148;
            // A column group's ReportItem is the header cell placed above that column. Names such
            // as group3, group2 and group are just identifiers, and the same names recur in the
            // other two tables.
            tableGroup95.Name = "group3";
            tableGroup95.ReportItem = this.textBox149;
            tableGroup96.Name = "group13";
            tableGroup96.ReportItem = this.textBox113;
            tableGroup97.Name = "group2";
            tableGroup97.ReportItem = this.textBox150;
            tableGroup98.Name = "group";
            tableGroup98.ReportItem = this.textBox151;
            tableGroup99.ReportItem = this.textBox152;
            tableGroup181.Name = "group11";
            tableGroup181.ReportItem = this.textBox153;
            tableGroup182.Name = "group10";
            tableGroup182.ReportItem = this.textBox154;
            // Column groups map to body columns by position: the first group added heads column 0,
            // the second column 1, and so on. For example, tableGroup97 is the fourth group added,
            // so its header textBox150 sits over column 3, DirectHandling. Reordering these Add
            // calls moves headers away from the data beneath them.
            this.tblQuestionWiseEmployeeSummary.ColumnGroups.Add(tableGroup94);
            this.tblQuestionWiseEmployeeSummary.ColumnGroups.Add(tableGroup95);
            this.tblQuestionWiseEmployeeSummary.ColumnGroups.Add(tableGroup96);
            this.tblQuestionWiseEmployeeSummary.ColumnGroups.Add(tableGroup97);
            this.tblQuestionWiseEmployeeSummary.ColumnGroups.Add(tableGroup98);
            this.tblQuestionWiseEmployeeSummary.ColumnGroups.Add(tableGroup99);
            this.tblQuestionWiseEmployeeSummary.ColumnGroups.Add(tableGroup181);
            this.tblQuestionWiseEmployeeSummary.ColumnGroups.Add(tableGroup182);
            // When the table runs past the end of a page, the header row formed by the column
            // groups is printed again at the top of each continuation page.
            this.tblQuestionWiseEmployeeSummary.ColumnHeadersPrintOnEveryPage = true;
            // With a null source the table has no records to repeat the body row for; the
            // NoDataStyle settings below govern what shows in that case.
            this.tblQuestionWiseEmployeeSummary.DataSource = null;
            // The sixteen entries are exactly the eight body cells passed to SetCellContent and
            // the eight header text boxes assigned as column group ReportItems. They are
            // registered as child items of the table.
            this.tblQuestionWiseEmployeeSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox141,
            this.textBox142,
            this.textBox143,
            this.textBox144,
            this.textBox145,
            this.textBox146,
            this.textBox147,
            this.textBox112,
            this.textBox148,
            this.textBox149,
            this.textBox113,
            this.textBox150,
            this.textBox151,
            this.textBox152,
            this.textBox153,
            this.textBox154});
            // With KeepTogether off, a table that does not fit in the remaining page space is
            // split across pages rather than pushed whole to the next one. Together with the
            // repeated headers, a long list continues on the next page under a fresh header row.
            this.tblQuestionWiseEmployeeSummary.KeepTogether = false;
            // The top edge at 10.16 cm is exactly where the description box ends (9.144 cm + 1.016
            // cm = 10.16 cm), so title, line, description and table form one block with no gap.
            this.tblQuestionWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2538999319076538d), Telerik.Reporting.Drawing.Unit.Cm(10.159999847412109d));
            this.tblQuestionWiseEmployeeSummary.Name = "tblQuestionWiseEmployeeSummary";
            // The NoDataStyle settings that follow style the text rendered in place of the table
            // when its data yields no records.
            this.tblQuestionWiseEmployeeSummary.NoDataMessage = "";
            this.tblQuestionWiseEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            // The Firebrick color, 11 pt font, solid border and centering on both axes set the
            // no-data block apart from the table's gray underline styling.
            this.tblQuestionWiseEmployeeSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblQuestionWiseEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblQuestionWiseEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11d);
            this.tblQuestionWiseEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblQuestionWiseEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;

            // --- Row Groups ---
            tableGroup191.Name = "group1";
            // Detail is the outer row group and group1 its only child; that leaf group corresponds
            // to body row 0.
            tableGroup190.ChildGroups.Add(tableGroup191);
            // A Grouping with a null expression merges nothing, which makes Detail a detail group:
            // body row 0 is produced once per record. For example, a source with 12 records
            // renders 12 body rows under one header row.
            tableGroup190.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup190.Name = "Detail";
            // Only the outer group is added to the table; group1 reaches the table through
            // Detail's ChildGroups.
            this.tblQuestionWiseEmployeeSummary.RowGroups.Add(tableGroup190);

            // The width 19.333 cm equals the sum of the eight body cell widths set below: 2.868 +
            // 4.180 + 1.894 + 2.338 + 2.005 + 1.783 + 2.067 + 2.199. The 1.44 cm height is the
            // design height of the header row plus the 0.680 cm body row, about 0.76 cm for
            // headers. The rendered table grows with the record count.
            this.tblQuestionWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.333126068115234d), Telerik.Reporting.Drawing.Unit.Cm(1.440000057220459d));
            // The default border is dotted but transparent, so the only visible edge is the solid
            // light gray bottom line. The body cells repeat these four settings, so each rendered
            // row shows just a gray underline.
            this.tblQuestionWiseEmployeeSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblQuestionWiseEmployeeSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblQuestionWiseEmployeeSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblQuestionWiseEmployeeSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblQuestionWiseEmployeeSummary.Style.Font.Name = "Century Gothic";

            // The named style comes from the report's style sheet. The explicit Style values above
            // are set on the table item itself.
            this.tblQuestionWiseEmployeeSummary.StyleName = "Normal.TableNormal";

            // --- Cell textBox141 ---
            this.textBox141.Name = "textBox141";
            // The 2.868 cm width matches column 0 in the table width sum. All eight body cells of
            // this table share the 0.680 cm height of the single body row.
            this.textBox141.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.868089437484741d), Telerik.Reporting.Drawing.Unit.Cm(0.68043959140777588d));
            this.textBox141.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox141.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox141.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox141.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox141.Style.Font.Name = "Century Gothic";
            // Left-aligned text columns (Name here, TopicName in textBox145) get 0.1 inch, which
            // is 0.254 cm, of left padding so the text sits off the cell edge.
            this.textBox141.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612d);
            this.textBox141.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox141.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox141.StyleName = "Normal.TableBody";
            // The expression is evaluated for each record, so each generated row shows that
            // record's Name value in column 0.
            this.textBox141.Value = "= Fields.Name";
            // --- Cell textBox142 ---
            this.textBox142.Name = "textBox142";
            this.textBox142.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.7827696800231934d), Telerik.Reporting.Drawing.Unit.Cm(0.68043959140777588d));
            this.textBox142.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox142.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox142.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox142.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox142.Style.Font.Name = "Century Gothic";
            this.textBox142.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox142.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox142.StyleName = "Normal.TableBody";
            // Column 5 shows CallbackNote, centered like the other numeric-style columns.
            this.textBox142.Value = "= Fields.CallbackNote";
            // --- Cell textBox143 ---
            this.textBox143.Name = "textBox143";
            this.textBox143.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.0047233104705811d), Telerik.Reporting.Drawing.Unit.Cm(0.68043959140777588d));
            this.textBox143.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox143.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox143.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox143.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox143.Style.Font.Name = "Century Gothic";
            this.textBox143.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox143.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox143.StyleName = "Normal.TableBody";
            // Column 4 shows Transfer.
            this.textBox143.Value = "= Fields.Transfer";
            // --- Cell textBox144 ---
            this.textBox144.Name = "textBox144";
            this.textBox144.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.338041067123413d), Telerik.Reporting.Drawing.Unit.Cm(0.68043959140777588d));
            this.textBox144.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox144.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox144.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox144.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox144.Style.Font.Name = "Century Gothic";
            this.textBox144.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox144.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox144.StyleName = "Normal.TableBody";
            // Column 3 shows DirectHandling. PercentageDirectHandling in column 6 sits beside it
            // in the grid but is a separate field read as is, not computed from this value here.
            this.textBox144.Value = "= Fields.DirectHandling";
            // --- Cell textBox145 ---
            this.textBox145.Name = "textBox145";
            // TopicName gets the widest cell, 4.180 cm, of the eight; together with Name's 2.868
            // cm it takes over a third of the 19.333 cm table.
            this.textBox145.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.1799764633178711d), Telerik.Reporting.Drawing.Unit.Cm(0.68043959140777588d));
            this.textBox145.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox145.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox145.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox145.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox145.Style.Font.Name = "Century Gothic";
            this.textBox145.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612d);
            this.textBox145.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox145.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox145.StyleName = "Normal.TableBody";
            // Column 1 shows TopicName, left-aligned with padding like Name.
            this.textBox145.Value = "= Fields.TopicName";
            // --- Cell textBox146 ---
            this.textBox146.Name = "textBox146";
            this.textBox146.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1986186504364014d), Telerik.Reporting.Drawing.Unit.Cm(0.68043959140777588d));
            this.textBox146.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox146.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox146.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox146.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox146.Style.Font.Name = "Century Gothic";
            this.textBox146.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox146.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox146.StyleName = "Normal.TableBody";
            // Column 7 shows AverageCallDuration. No Format is set, so the value appears in
            // whatever default string form it converts to.
            this.textBox146.Value = "= Fields.AverageCallDuration";
            // --- Cell textBox147 ---
            this.textBox147.Format = "{0:0.00}";
            this.textBox147.Name = "textBox147";
            this.textBox147.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.0667395591735840d), Telerik.Reporting.Drawing.Unit.Cm(0.68043959140777588d));
            this.textBox147.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox147.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox147.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox147.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox147.Style.Font.Name = "Century Gothic";
            this.textBox147.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox147.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox147.StyleName = "Normal.TableBody";
            // Column 6 shows PercentageDirectHandling through the two-decimal format above.
            this.textBox147.Value = "= Fields.PercentageDirectHandling";
            // --- Cell textBox112 ---
            this.textBox112.Name = "textBox112";
            // Column 2, 1.894 cm wide, holds the Total cell. Unlike the other cells, it sets no
            // default border style here, only the solid gray bottom edge.
            this.textBox112.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.8941664695739746d), Telerik.Reporting.Drawing.Unit.Cm(0.68043959140777588d));
            this.textBox112.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox112.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox112.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox112.Style.Font.Name = "Century Gothic";
            // This cell is centered but also has 0.1 inch of left padding. Centering happens
            // inside the remaining width, so the text sits about 0.05 inch right of the cell's
            // true center.
            this.textBox112.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612d);
            this.textBox112.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox112.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox112.StyleName = "Normal.TableBody";
            // Column 2 shows Total.
            this.textBox112.Value = "= Fields.Total";

            // --- TextBox txtQuestionWiseEmployeeSummaryDescription ---
            this.txtQuestionWiseEmployeeSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.29094162583351135d), Telerik.Reporting.Drawing.Unit.Cm(9.1439895629882812d));
            this.txtQuestionWiseEmployeeSummaryDescription.Name = "txtQuestionWiseEmployeeSummaryDescription";
            this.txtQuestionWiseEmployeeSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812d), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059d));
            this.txtQuestionWiseEmployeeSummaryDescription.Style.Font.Name = "Century Gothic";
            // The 9 pt size keeps the description visibly smaller than the 14 pt section title
            // above it.
            this.txtQuestionWiseEmployeeSummaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9d);
            this.txtQuestionWiseEmployeeSummaryDescription.Value = "Question&nbsp;wise&nbsp;employee\'s summary description";

            // --- Shape shape19 ---
            this.shape19.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.05281664431095123d), Telerik.Reporting.Drawing.Unit.Cm(8.8899993896484375d));
            this.shape19.Name = "shape19";
            // An EW line runs horizontally across the full 19.558 cm width. It starts at 0.053 cm,
            // so it reaches slightly past both edges of the 19.333 cm table starting at 0.254 cm.
            this.shape19.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape19.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195d), Telerik.Reporting.Drawing.Unit.Inch(0.072004638612270355d));
            this.shape19.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            // The line color uses the same RGB triple as the section titles, so each title and its
            // rule match.
            this.shape19.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));

            // --- TextBox txtQuestionWiseEmployeeSummaryTitle ---
            this.txtQuestionWiseEmployeeSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.10412728786468506d), Telerik.Reporting.Drawing.Unit.Inch(3.2999980449676514d));
            this.txtQuestionWiseEmployeeSummaryTitle.Name = "txtQuestionWiseEmployeeSummaryTitle";
            this.txtQuestionWiseEmployeeSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541d), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895d));
            this.txtQuestionWiseEmployeeSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtQuestionWiseEmployeeSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14d);
            // Strikeout and underline are cleared explicitly. With VerticalAlign Bottom, the text
            // sits on the separator line drawn directly beneath the box.
            this.txtQuestionWiseEmployeeSummaryTitle.Style.Font.Strikeout = false;
            this.txtQuestionWiseEmployeeSummaryTitle.Style.Font.Underline = false;
            this.txtQuestionWiseEmployeeSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            // Heading text of the question-wise section.
            this.txtQuestionWiseEmployeeSummaryTitle.Value = "Question wise employee\'s summary";

            // --- ProductWiseEmployeeSummary Table Columns ---
            this.tblProductWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.567063570022583d)));
            this.tblProductWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.396544933319092d)));
            this.tblProductWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.000000476837158d)));
            this.tblProductWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.3154239654541016d)));
            this.tblProductWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.0594351291656494d)));
            this.tblProductWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.6856768131256104d)));
            this.tblProductWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.0248324871063232d)));
            this.tblProductWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.257688522338867d)));
            // The single 0.680 cm body row is the template the Detail row group repeats once per
            // record.
            this.tblProductWiseEmployeeSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.680439829826355d)));
            // --- ProductWiseEmployeeSummary Table Cells Content ---
            this.tblProductWiseEmployeeSummary.Body.SetCellContent(0, 0, this.textBox126);
            // The bindings below give the same column order as the question-wise table: Name 0,
            // TopicName 1, Total 2, DirectHandling 3, Transfer 4, CallbackNote 5,
            // PercentageDirectHandling 6, AverageCallDuration 7.
            this.tblProductWiseEmployeeSummary.Body.SetCellContent(0, 5, this.textBox127);
            this.tblProductWiseEmployeeSummary.Body.SetCellContent(0, 4, this.textBox128);
            this.tblProductWiseEmployeeSummary.Body.SetCellContent(0, 3, this.textBox129);
            this.tblProductWiseEmployeeSummary.Body.SetCellContent(0, 1, this.textBox130);
            this.tblProductWiseEmployeeSummary.Body.SetCellContent(0, 7, this.textBox132);
            this.tblProductWiseEmployeeSummary.Body.SetCellContent(0, 6, this.textBox133);
            this.tblProductWiseEmployeeSummary.Body.SetCellContent(0, 2, this.textBox110);
            // --- ProductWiseEmployeeSummary Column Groups ---
            tableGroup231.ReportItem = this.textBox134;
            // Header text boxes textBox134 to textBox140 plus textBox111 become the eight column
            // headers of this table.
            tableGroup232.Name = "group3";
            tableGroup232.ReportItem = this.textBox135;
            tableGroup233.Name = "group12";
            tableGroup233.ReportItem = this.textBox111;
            tableGroup234.Name = "group2";
            tableGroup234.ReportItem = this.textBox136;
            tableGroup235.Name = "group";
            tableGroup235.ReportItem = this.textBox137;
            tableGroup236.ReportItem = this.textBox138;
            tableGroup237.Name = "group11";
            tableGroup237.ReportItem = this.textBox139;
            tableGroup238.Name = "group10";
            tableGroup238.ReportItem = this.textBox140;
            // Positional mapping again: the first group added heads column 0 and the eighth heads
            // column 7. For example, tableGroup233 with header textBox111 sits over column 2,
            // Total.
            this.tblProductWiseEmployeeSummary.ColumnGroups.Add(tableGroup231);
            this.tblProductWiseEmployeeSummary.ColumnGroups.Add(tableGroup232);
            this.tblProductWiseEmployeeSummary.ColumnGroups.Add(tableGroup233);
            this.tblProductWiseEmployeeSummary.ColumnGroups.Add(tableGroup234);
            this.tblProductWiseEmployeeSummary.ColumnGroups.Add(tableGroup235);
            this.tblProductWiseEmployeeSummary.ColumnGroups.Add(tableGroup236);
            this.tblProductWiseEmployeeSummary.ColumnGroups.Add(tableGroup237);
            this.tblProductWiseEmployeeSummary.ColumnGroups.Add(tableGroup238);
            // The header row repeats on each page the product-wise table spills onto.
            this.tblProductWiseEmployeeSummary.ColumnHeadersPrintOnEveryPage = true;
            // Null at design time, so the table yields no body rows until a data source is
            // assigned.
            this.tblProductWiseEmployeeSummary.DataSource = null;
            // The sixteen children are the eight body cells and eight header cells referenced by
            // SetCellContent and the column groups above.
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
            // The table may split across pages instead of moving as one block.
            this.tblProductWiseEmployeeSummary.KeepTogether = false;
            // The top at 6.35 cm sits just below the description box, which ends at 5.260 + 1.016
            // = 6.276 cm. The design bottom of 6.35 + 1.44 = 7.79 cm stays above the question-wise
            // title at 8.382 cm.
            this.tblProductWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2538999319076538d), Telerik.Reporting.Drawing.Unit.Cm(6.3499999046325684d));
            this.tblProductWiseEmployeeSummary.Name = "tblProductWiseEmployeeSummary";
            this.tblProductWiseEmployeeSummary.NoDataMessage = "";
            // The no-data block uses the same Firebrick, 11 pt, centered, solid-border style as
            // the question-wise table.
            this.tblProductWiseEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblProductWiseEmployeeSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblProductWiseEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblProductWiseEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11d);
            this.tblProductWiseEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblProductWiseEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // --- ProductWiseEmployeeSummary Row Groups ---
            tableGroup240.Name = "group1";
            // group1 is the only child of the Detail group and maps to body row 0.
            tableGroup239.ChildGroups.Add(tableGroup240);
            // The null grouping expression makes Detail a detail group, producing one body row per
            // record.
            tableGroup239.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup239.Name = "Detail";
            this.tblProductWiseEmployeeSummary.RowGroups.Add(tableGroup239);

            // The width 19.307 cm equals the sum of the eight column widths declared above. The
            // 1.44 cm height is the 0.680 cm body row plus about 0.76 cm of header row.
            this.tblProductWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.306665420532227d), Telerik.Reporting.Drawing.Unit.Cm(1.440000057220459d));
            // The transparent dotted default with a solid light gray bottom leaves only an
            // underline visible, matching the cells.
            this.tblProductWiseEmployeeSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblProductWiseEmployeeSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblProductWiseEmployeeSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblProductWiseEmployeeSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblProductWiseEmployeeSummary.Style.Font.Name = "Century Gothic";

            this.tblProductWiseEmployeeSummary.StyleName = "Normal.TableNormal";

            // --- ProductWiseEmployeeSummary Cell textBox126 ---
            this.textBox126.Name = "textBox126";
            // The width 2.567 cm matches column 0, and the 0.680 cm height matches the body row,
            // to float precision.
            this.textBox126.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.567063808441162d), Telerik.Reporting.Drawing.Unit.Cm(0.68043971061706543d));
            this.textBox126.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox126.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox126.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox126.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox126.Style.Font.Name = "Century Gothic";
            // Left padding of 0.1 inch on the left-aligned Name column.
            this.textBox126.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612d);
            this.textBox126.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox126.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox126.StyleName = "Normal.TableBody";
            // Column 0 shows each record's Name.
            this.textBox126.Value = "= Fields.Name";
            // --- ProductWiseEmployeeSummary Cell textBox127 ---
            this.textBox127.Name = "textBox127";
            // The 1.686 cm width matches column 5.
            this.textBox127.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.6856775283813477d), Telerik.Reporting.Drawing.Unit.Cm(0.68043971061706543d));
            this.textBox127.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox127.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox127.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox127.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox127.Style.Font.Name = "Century Gothic";
            this.textBox127.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox127.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox127.StyleName = "Normal.TableBody";
            // Column 5 shows CallbackNote.
            this.textBox127.Value = "= Fields.CallbackNote";
            // --- ProductWiseEmployeeSummary Cell textBox128 ---
            this.textBox128.Name = "textBox128";
            // The 2.059 cm width matches column 4.
            this.textBox128.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.0594358444213867d), Telerik.Reporting.Drawing.Unit.Cm(0.68043971061706543d));
            this.textBox128.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox128.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox128.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox128.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox128.Style.Font.Name = "Century Gothic";
            this.textBox128.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox128.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox128.StyleName = "Normal.TableBody";
            // Column 4 shows Transfer.
            this.textBox128.Value = "= Fields.Transfer";
            // --- ProductWiseEmployeeSummary Cell textBox129 ---
            this.textBox129.Name = "textBox129";
            // Both dimensions match the declared column 3 width and body row height exactly.
            this.textBox129.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.3154239654541016d), Telerik.Reporting.Drawing.Unit.Cm(0.680439829826355d));
            this.textBox129.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox129.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox129.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox129.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox129.Style.Font.Name = "Century Gothic";
            this.textBox129.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox129.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox129.StyleName = "Normal.TableBody";
            // Column 3 shows DirectHandling.
            this.textBox129.Value = "= Fields.DirectHandling";
            // --- ProductWiseEmployeeSummary Cell textBox130 ---
            this.textBox130.Name = "textBox130";
            // The widest cell, 4.397 cm, matches column 1.
            this.textBox130.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.396544456481934d), Telerik.Reporting.Drawing.Unit.Cm(0.680439829826355d));
            this.textBox130.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox130.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox130.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox130.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox130.Style.Font.Name = "Century Gothic";
            // TopicName is left-aligned with 0.1 inch padding, like Name.
            this.textBox130.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612d);
            this.textBox130.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox130.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox130.StyleName = "Normal.TableBody";
            // Column 1 shows TopicName.
            this.textBox130.Value = "= Fields.TopicName";
            // --- ProductWiseEmployeeSummary Cell textBox132 ---
            this.textBox132.Name = "textBox132";
            // The 2.258 cm width matches column 7, the last column.
            this.textBox132.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.2576889991760254d), Telerik.Reporting.Drawing.Unit.Cm(0.68043971061706543d));
            this.textBox132.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox132.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox132.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox132.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox132.Style.Font.Name = "Century Gothic";
            this.textBox132.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox132.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox132.StyleName = "Normal.TableBody";
            // Column 7 shows AverageCallDuration with no explicit format.
            this.textBox132.Value = "= Fields.AverageCallDuration";
            // --- ProductWiseEmployeeSummary Cell textBox133 ---
            this.textBox133.Format = "{0:0.00}";
            this.textBox133.Name = "textBox133";
            this.textBox133.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.024832010269165d), Telerik.Reporting.Drawing.Unit.Cm(0.68043971061706543d));
            this.textBox133.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox133.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox133.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox133.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox133.Style.Font.Name = "Century Gothic";
            this.textBox133.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox133.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox133.StyleName = "Normal.TableBody";
            // Column 6 shows PercentageDirectHandling.
            this.textBox133.Value = "= Fields.PercentageDirectHandling";
            // --- ProductWiseEmployeeSummary Cell textBox110 ---
            this.textBox110.Name = "textBox110";
            // The 2.0 cm width matches the 2.000 cm declared for column 2.
            this.textBox110.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2d), Telerik.Reporting.Drawing.Unit.Cm(0.680439829826355d));
            this.textBox110.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox110.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox110.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox110.Style.Font.Name = "Century Gothic";
            // As in the question-wise Total cell, the left padding shifts the centered text about
            // 0.05 inch right.
            this.textBox110.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612d);
            this.textBox110.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox110.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox110.StyleName = "Normal.TableBody";
            // Column 2 shows Total.
            this.textBox110.Value = "= Fields.Total";

            // --- TextBox txtProductWiseEmployeeSummaryDescription ---
            this.txtProductWiseEmployeeSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.29094162583351135d), Telerik.Reporting.Drawing.Unit.Cm(5.25991153717041d));
            this.txtProductWiseEmployeeSummaryDescription.Name = "txtProductWiseEmployeeSummaryDescription";
            this.txtProductWiseEmployeeSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812d), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059d));
            this.txtProductWiseEmployeeSummaryDescription.Style.Font.Name = "Century Gothic";
            this.txtProductWiseEmployeeSummaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9d);
            this.txtProductWiseEmployeeSummaryDescription.Value = "Product wise&nbsp;employee\'s summary description";

            // --- Shape shape18 ---
            this.shape18.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.05281664431095123d), Telerik.Reporting.Drawing.Unit.Cm(4.8259973526000977d));
            this.shape18.Name = "shape18";
            // The horizontal rule is 19.558 cm wide, the same width and left offset as the other
            // two section lines.
            this.shape18.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape18.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195d), Telerik.Reporting.Drawing.Unit.Inch(0.072004638612270355d));
            this.shape18.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            // Same RGB triple as the titles.
            this.shape18.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));

            // --- TextBox txtProductWiseEmployeeSummaryTitle ---
            this.txtProductWiseEmployeeSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.10412728786468506d), Telerik.Reporting.Drawing.Unit.Inch(1.6999969482421875d));
            this.txtProductWiseEmployeeSummaryTitle.Name = "txtProductWiseEmployeeSummaryTitle";
            this.txtProductWiseEmployeeSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541d), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895d));
            // The title color matches the separator lines.
            this.txtProductWiseEmployeeSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtProductWiseEmployeeSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14d);
            this.txtProductWiseEmployeeSummaryTitle.Style.Font.Strikeout = false;
            this.txtProductWiseEmployeeSummaryTitle.Style.Font.Underline = false;
            this.txtProductWiseEmployeeSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            // Heading text of the product-wise section.
            this.txtProductWiseEmployeeSummaryTitle.Value = "Product wise employee\'s summary";

            // --- TextBox txtThemepageWiseEmployeeSummaryTitle ---
            this.txtThemepageWiseEmployeeSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.10412725061178207d), Telerik.Reporting.Drawing.Unit.Inch(4.897837162017822d));
            this.txtThemepageWiseEmployeeSummaryTitle.Name = "txtThemepageWiseEmployeeSummaryTitle";
            this.txtThemepageWiseEmployeeSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541d), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895d));
            this.txtThemepageWiseEmployeeSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtThemepageWiseEmployeeSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14d);
            this.txtThemepageWiseEmployeeSummaryTitle.Style.Font.Strikeout = false;
            this.txtThemepageWiseEmployeeSummaryTitle.Style.Font.Underline = false;
            this.txtThemepageWiseEmployeeSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            // Heading text of the themepage-wise section.
            this.txtThemepageWiseEmployeeSummaryTitle.Value = "Themepage wise employee\'s summary";

            // --- TextBox txtThemepageWiseEmployeeSummaryDescription ---
            this.txtThemepageWiseEmployeeSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2909415364265442d), Telerik.Reporting.Drawing.Unit.Cm(13.213301658630371d));
            this.txtThemepageWiseEmployeeSummaryDescription.Name = "txtThemepageWiseEmployeeSummaryDescription";
            this.txtThemepageWiseEmployeeSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812d), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059d));
            this.txtThemepageWiseEmployeeSummaryDescription.Style.Font.Name = "Century Gothic";
            this.txtThemepageWiseEmployeeSummaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9d);
            this.txtThemepageWiseEmployeeSummaryDescription.Value = "Themepage wise&nbsp;employee\'s summary description";

            // --- Shape shape20 ---
            this.shape20.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.052816543728113174d), Telerik.Reporting.Drawing.Unit.Cm(12.948718070983887d));
            this.shape20.Name = "shape20";
            this.shape20.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape20.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195d), Telerik.Reporting.Drawing.Unit.Inch(0.072004638612270355d));
            this.shape20.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            // Same RGB triple as the titles, so all three sections share one accent color.
            this.shape20.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // --- ThemepageWiseEmployeeSummary Table Columns ---
            this.tblThemepageWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.6513986587524414d)));
            this.tblThemepageWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.448294639587402d)));
            this.tblThemepageWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.7089579105377197d)));
            this.tblThemepageWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.2752270698547363d)));
            this.tblThemepageWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.1270933151245117d)));
            this.tblThemepageWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.7410556077957153d)));
            this.tblThemepageWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.09135365486145d)));
            this.tblThemepageWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.3318593502044678d)));
            // This body row is 0.683 cm, slightly taller than the 0.680 cm rows of the other two
            // tables. With the 1.445 cm table height, that leaves about 0.762 cm for the header
            // row.
            this.tblThemepageWiseEmployeeSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826258897781372d)));
            // --- ThemepageWiseEmployeeSummary Table Cells Content ---
            this.tblThemepageWiseEmployeeSummary.Body.SetCellContent(0, 0, this.textBox114);
            // The cells follow the same column layout as the other two summaries, with Name at 0
            // through AverageCallDuration at 7 per the bindings of the shared fields.
            this.tblThemepageWiseEmployeeSummary.Body.SetCellContent(0, 5, this.textBox115);
            this.tblThemepageWiseEmployeeSummary.Body.SetCellContent(0, 4, this.textBox116);
            this.tblThemepageWiseEmployeeSummary.Body.SetCellContent(0, 3, this.textBox117);
            this.tblThemepageWiseEmployeeSummary.Body.SetCellContent(0, 1, this.textBox118);
            this.tblThemepageWiseEmployeeSummary.Body.SetCellContent(0, 7, this.textBox119);
            this.tblThemepageWiseEmployeeSummary.Body.SetCellContent(0, 6, this.textBox120);
            this.tblThemepageWiseEmployeeSummary.Body.SetCellContent(0, 2, this.textBox121);
            // --- ThemepageWiseEmployeeSummary Column Groups ---
            tableGroup211.ReportItem = this.textBox122;
            tableGroup212.Name = "group3";
            tableGroup212.ReportItem = this.textBox123;
            tableGroup213.Name = "group12";
            tableGroup213.ReportItem = this.textBox124;
            tableGroup214.Name = "group2";
            tableGroup214.ReportItem = this.textBox125;
            tableGroup215.Name = "group";
            tableGroup215.ReportItem = this.textBox131;
            tableGroup216.ReportItem = this.textBox155;
            tableGroup217.Name = "group11";
            tableGroup217.ReportItem = this.textBox156;
            tableGroup218.Name = "group10";
            tableGroup218.ReportItem = this.textBox157;
            // As in the other tables, each group's position in this sequence fixes which body
            // column it heads. For example, tableGroup215 with header textBox131 is fifth and
            // heads column 4.
            this.tblThemepageWiseEmployeeSummary.ColumnGroups.Add(tableGroup211);
            this.tblThemepageWiseEmployeeSummary.ColumnGroups.Add(tableGroup212);
            this.tblThemepageWiseEmployeeSummary.ColumnGroups.Add(tableGroup213);
            this.tblThemepageWiseEmployeeSummary.ColumnGroups.Add(tableGroup214);
            this.tblThemepageWiseEmployeeSummary.ColumnGroups.Add(tableGroup215);
            this.tblThemepageWiseEmployeeSummary.ColumnGroups.Add(tableGroup216);
            this.tblThemepageWiseEmployeeSummary.ColumnGroups.Add(tableGroup217);
            this.tblThemepageWiseEmployeeSummary.ColumnGroups.Add(tableGroup218);
            // The header row repeats on every page the table continues onto.
            this.tblThemepageWiseEmployeeSummary.ColumnHeadersPrintOnEveryPage = true;
            // No data is bound at design time, so a source has to be assigned before rows can
            // render.
            this.tblThemepageWiseEmployeeSummary.DataSource = null;
            // The children are the eight body cells and eight header cells used above.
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
            // The table may split across pages.
            this.tblThemepageWiseEmployeeSummary.KeepTogether = false;
            // The left edge at 0.238 cm is slightly left of the 0.254 cm used by the other two
            // tables. The width of 19.375 cm is correspondingly slightly larger, so the right
            // edges end near 19.61 cm versus about 19.59 cm.
            this.tblThemepageWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23802487552165985d), Telerik.Reporting.Drawing.Unit.Cm(14.245176315307617d));
            this.tblThemepageWiseEmployeeSummary.Name = "tblThemepageWiseEmployeeSummary";
            // The no-data styling below matches the other two tables.
            this.tblThemepageWiseEmployeeSummary.NoDataMessage = "";
            this.tblThemepageWiseEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblThemepageWiseEmployeeSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblThemepageWiseEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblThemepageWiseEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11d);
            this.tblThemepageWiseEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblThemepageWiseEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // --- ThemepageWiseEmployeeSummary Row Groups ---
            tableGroup220.Name = "group1";
            // group1 is the leaf row group under Detail and corresponds to body row 0.
            tableGroup219.ChildGroups.Add(tableGroup220);
            // With the null grouping, the body row repeats per record, so N records give N rows.
            tableGroup219.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup219.Name = "Detail";
            this.tblThemepageWiseEmployeeSummary.RowGroups.Add(tableGroup219);

            // The width equals the sum of the column widths above. The height is the design height
            // of the header row plus the 0.683 cm body row.
            this.tblThemepageWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.375240325927734d), Telerik.Reporting.Drawing.Unit.Cm(1.4446264505386353d));
            // The visible border is only the solid light gray bottom line, because the dotted
            // default edges are transparent.
            this.tblThemepageWiseEmployeeSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblThemepageWiseEmployeeSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblThemepageWiseEmployeeSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblThemepageWiseEmployeeSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblThemepageWiseEmployeeSummary.Style.Font.Name = "Century Gothic";

            // This table uses the same style-sheet name as the other two tables.
            this.tblThemepageWiseEmployeeSummary.StyleName = "Normal.TableNormal";

            // --- ThemepageWiseEmployeeSummary Cell textBox114 ---
            this.textBox114.Name = "textBox114";
            // The 2.651 cm width and 0.683 cm height match column 0 and the body row of this
            // table.
            this.textBox114.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.6513967514038086d), Telerik.Reporting.Drawing.Unit.Cm(0.6826258301734924d));
            this.textBox114.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox114.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox114.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox114.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox114.Style.Font.Name = "Century Gothic";
            // Name gets the same 0.1 inch left padding as in the other two tables.
            this.textBox114.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612d);
            this.textBox114.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            // Middle vertical alignment centers the Name text within the 0.683 cm row height.
            this.textBox114.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
        }
    }
}
