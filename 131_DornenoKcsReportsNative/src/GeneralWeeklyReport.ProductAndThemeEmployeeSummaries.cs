/*
 * Lays out several employee summary sections of a Telerik report. Each section gets a caption, a
 * horizontal rule under it and a short description. The product-wise and themepage-wise sections
 * also get an eight-column table whose data source is bound to a collection field of the report's
 * data. The method only sets properties on report items held in fields of this partial class and
 * on twenty local TableGroup objects, so every referenced field must already hold an instance
 * before it runs, or the first property access throws. Each table is wired in the same order: body
 * columns and one body row, cell contents, column header groups, the table's item list, then a
 * detail row group. The question-answer table is configured last, with five columns and its body
 * cells.
 */
namespace Dorneno.Kcs.Reports.Native
{
    using Telerik.Reporting;
    using Telerik.Reporting.Drawing;
    
    /// <summary>
    ///An auto-generated <see cref="Telerik.Reporting.Report"/> class.
    ///</summary>
    public partial class GeneralWeeklyReport : Telerik.Reporting.Report
    {

	/// <summary>
	/// Sets up the product-wise, question-wise, themepage-wise and question-answer summary items.
	/// It only assigns properties and links items together; nothing is evaluated or rendered here.
	/// Data expressions such as "= Fields.Total" are stored as text and resolved later by the
	/// reporting engine against each row of the owning table's data source.
	/// </summary>
	private void InitializeProductAndThemeEmployeeSummaries() {
            // Groups 35 through 44 belong to the product-wise table: 35–42 become its eight column
            // header groups, 43 is its detail row group and 44 is the child of that detail group.
            // They are locals because the table keeps the only lasting reference once they are
            // added to its ColumnGroups or RowGroups collections.
            Telerik.Reporting.TableGroup tableGroup35 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup36 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup37 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup38 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup39 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup40 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup41 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup42 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup43 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup44 = new Telerik.Reporting.TableGroup();
            // Groups 45 through 54 repeat the same pattern for the themepage-wise table: 45–52 are
            // column headers, 53 is the detail row group and 54 is its child.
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
		// 
            // textBox147
            // 
            this.textBox147.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            // Only the bottom edge shows. The default border style is solid but the default border
            // color is transparent, so the dotted bottom edge is the only visible line.
            this.textBox147.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox147.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            // Every data cell and description in these sections uses the same font name. Caption
            // boxes set no font name here, so theirs comes from their style or defaults.
            this.textBox147.Style.Font.Name = "Century Gothic";
            this.textBox147.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox147.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox147.StyleName = "Normal.TableBody";
            // Binds to the same field as textBox133 and textBox164, but sets no Format here. The
            // value therefore appears with default number formatting rather than fixed to two
            // decimals.
            this.textBox147.Value = "= Fields.PercentageDirectHandling";
            // 
            // textBox156
            // 
            this.textBox156.Name = "textBox156";
            // The height matches the 0.6826 cm body rows used by both tables, so this box would
            // fit a body row without stretching it.
            this.textBox156.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.7089581489562988D), Telerik.Reporting.Drawing.Unit.Cm(0.68262571096420288D));
            this.textBox156.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox156.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox156.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox156.Style.Font.Name = "Century Gothic";
            // The 0.1 inch left padding keeps the text off the cell edge. The text is still
            // centered, so the padding only shifts the centering point slightly to the right.
            this.textBox156.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox156.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox156.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox156.StyleName = "Normal.TableBody";
            // Binds the Total field of the current data row, the same expression as the Total
            // cells in both tables.
            this.textBox156.Value = "= Fields.Total";
            // 
            // txtQuestionWiseEmployeeSummaryDescription
            // 
            this.txtQuestionWiseEmployeeSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(9.1439895629882812D));
            // The description box is 1.016 cm tall, and its top sits just under the rule drawn by
            // shape19 at 8.89 cm.
            this.txtQuestionWiseEmployeeSummaryDescription.Name = "txtQuestionWiseEmployeeSummaryDescription";
            this.txtQuestionWiseEmployeeSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtQuestionWiseEmployeeSummaryDescription.Style.Font.Name = "Century Gothic";
            this.txtQuestionWiseEmployeeSummaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // The caption mixes non-breaking space entities with ordinary spaces. It is a fixed
            // string, not a data expression, because it has no leading "=".
            this.txtQuestionWiseEmployeeSummaryDescription.Value = "Question&nbsp;wise&nbsp;employee\'s summary description";
            // 
            // shape19
            // 
            this.shape19.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(8.8899993896484375D));
            // shape19 is the rule under the question-wise caption. The caption's top is at 3.3 in,
            // about 8.382 cm, and it is 0.2 in (0.508 cm) tall, so 8.382 + 0.508 places this line
            // at 8.89 cm, right at the caption's bottom edge.
            this.shape19.Name = "shape19";
            // An east-west line shape draws a horizontal rule across the shape's width, here
            // 19.558 cm.
            this.shape19.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape19.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.072004638612270355D));
            this.shape19.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            // The line color uses the same RGB triple as every section caption, so each rule
            // matches the heading above it. BackgroundColor is a system color and only affects the
            // area behind the line.
            this.shape19.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // txtQuestionWiseEmployeeSummaryTitle
            // 
            this.txtQuestionWiseEmployeeSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.083333335816860199D), Telerik.Reporting.Drawing.Unit.Inch(3.2999980449676514D));
            // Captions are positioned in inches while rules and descriptions use centimetres. The
            // Unit type converts between them, so mixed units still line up; 0.0833 in is about
            // 0.212 cm.
            this.txtQuestionWiseEmployeeSummaryTitle.Name = "txtQuestionWiseEmployeeSummaryTitle";
            this.txtQuestionWiseEmployeeSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4750390052795411D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtQuestionWiseEmployeeSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtQuestionWiseEmployeeSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtQuestionWiseEmployeeSummaryTitle.Style.Font.Strikeout = false;
            this.txtQuestionWiseEmployeeSummaryTitle.Style.Font.Underline = false;
            // Bottom alignment pushes the caption text down onto the rule that starts at the box's
            // lower edge.
            this.txtQuestionWiseEmployeeSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            // This caption text is identical to the one set later on
            // txtQuestionAnswerWiseEmployeeSummaryTitle, so the two sections show the same
            // heading.
            this.txtQuestionWiseEmployeeSummaryTitle.Value = "Question wise employee\'s summary";
            // 
            // tblProductWiseEmployeeSummary
            // 
            this.tblProductWiseEmployeeSummary.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ProductWiseEmployeeSummary"));
            // Eight body columns are added in left-to-right order. The widths sum to about 20.195
            // cm, which equals the table width set further down; a changed width here must be
            // matched there and in the cell's own Size.
            this.tblProductWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.021813154220581D)));
            this.tblProductWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.7922458648681641D)));
            this.tblProductWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.7883327007293701D)));
            this.tblProductWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.301684856414795D)));
            this.tblProductWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.1270923614501953D)));
            this.tblProductWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.7410557270050049D)));
            this.tblProductWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.0913519859313965D)));
            this.tblProductWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.331859588623047D)));
            // The single body row repeats once per record of the bound collection. Its 0.6826 cm
            // height matches the Size height of every body text box below.
            this.tblProductWiseEmployeeSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.68262588977813721D)));
            // SetCellContent takes row then column, and the calls are not in column order. The
            // resulting columns are: 0 Name, 1 TopicName, 2 Total, 3 DirectHandling, 4 Transfer, 5
            // CallbackNote, 6 PercentageDirectHandling, 7 AverageCallDuration.
            this.tblProductWiseEmployeeSummary.Body.SetCellContent(0, 0, this.textBox126);
            this.tblProductWiseEmployeeSummary.Body.SetCellContent(0, 5, this.textBox127);
            this.tblProductWiseEmployeeSummary.Body.SetCellContent(0, 4, this.textBox128);
            this.tblProductWiseEmployeeSummary.Body.SetCellContent(0, 3, this.textBox129);
            this.tblProductWiseEmployeeSummary.Body.SetCellContent(0, 1, this.textBox130);
            this.tblProductWiseEmployeeSummary.Body.SetCellContent(0, 7, this.textBox132);
            this.tblProductWiseEmployeeSummary.Body.SetCellContent(0, 6, this.textBox133);
            this.tblProductWiseEmployeeSummary.Body.SetCellContent(0, 2, this.textBox131);
            // Each column group's ReportItem is the header cell shown above its column. Some
            // groups carry names and others do not; the names only label the groups.
            tableGroup35.ReportItem = this.textBox134;
            tableGroup36.Name = "group3";
            tableGroup36.ReportItem = this.textBox135;
            tableGroup37.Name = "group8";
            tableGroup37.ReportItem = this.textBox155;
            tableGroup38.Name = "group2";
            tableGroup38.ReportItem = this.textBox136;
            tableGroup39.Name = "group";
            tableGroup39.ReportItem = this.textBox137;
            tableGroup40.ReportItem = this.textBox138;
            tableGroup41.Name = "group11";
            tableGroup41.ReportItem = this.textBox139;
            tableGroup42.Name = "group10";
            tableGroup42.ReportItem = this.textBox140;
            // Column groups map to body columns by the order they are added. For example, the
            // third group added, tableGroup37, with textBox155, heads column 2, which holds Total;
            // reordering these calls moves headers without moving the data cells beneath them.
            this.tblProductWiseEmployeeSummary.ColumnGroups.Add(tableGroup35);
            this.tblProductWiseEmployeeSummary.ColumnGroups.Add(tableGroup36);
            this.tblProductWiseEmployeeSummary.ColumnGroups.Add(tableGroup37);
            this.tblProductWiseEmployeeSummary.ColumnGroups.Add(tableGroup38);
            this.tblProductWiseEmployeeSummary.ColumnGroups.Add(tableGroup39);
            this.tblProductWiseEmployeeSummary.ColumnGroups.Add(tableGroup40);
            this.tblProductWiseEmployeeSummary.ColumnGroups.Add(tableGroup41);
            this.tblProductWiseEmployeeSummary.ColumnGroups.Add(tableGroup42);
            // When the table breaks across pages, the header row is repeated at the top of each
            // page.
            this.tblProductWiseEmployeeSummary.ColumnHeadersPrintOnEveryPage = true;
            // The binding added at the start of this block sets DataSource from "=
            // Fields.ProductWiseEmployeeSummary" when the report is processed, so the null
            // assigned here is only the starting value.
            this.tblProductWiseEmployeeSummary.DataSource = null;
            // The Items list holds all sixteen boxes used in this table: eight body cells and
            // eight header cells. Each box assigned by SetCellContent or a group's ReportItem
            // appears here exactly once.
            this.tblProductWiseEmployeeSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox126,
            this.textBox127,
            this.textBox128,
            this.textBox129,
            this.textBox130,
            this.textBox132,
            this.textBox133,
            this.textBox131,
            this.textBox134,
            this.textBox135,
            this.textBox155,
            this.textBox136,
            this.textBox137,
            this.textBox138,
            this.textBox139,
            this.textBox140});
            // Without KeepTogether the table may start at the bottom of one page and continue on
            // the next, instead of being moved whole to a new page.
            this.tblProductWiseEmployeeSummary.KeepTogether = false;
            // The table's top at 6.096 cm equals the product description's top (5.08 cm) plus its
            // height (1.016 cm), so the table starts right under the description.
            this.tblProductWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(6.095997333526611D));
            this.tblProductWiseEmployeeSummary.Name = "tblProductWiseEmployeeSummary";
            this.tblProductWiseEmployeeSummary.NoDataMessage = "";
            // NoDataStyle formats the message shown instead of the table when the bound collection
            // has no rows: a dotted border, Firebrick text and 11 pt centered type.
            this.tblProductWiseEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblProductWiseEmployeeSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblProductWiseEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblProductWiseEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblProductWiseEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblProductWiseEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // group1 is the only child of the detail group and has no grouping of its own. It
            // serves as the row-group node paired with the single body row.
            tableGroup44.Name = "group1";
            tableGroup43.ChildGroups.Add(tableGroup44);
            // A Grouping built with a null expression groups nothing, so the Detail group yields
            // one row instance per data record rather than one per distinct key.
            tableGroup43.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup43.Name = "Detail";
            // The child group is attached before Detail is added to RowGroups, so the hierarchy is
            // complete when the table receives it.
            this.tblProductWiseEmployeeSummary.RowGroups.Add(tableGroup43);
            // The 1.4446 cm height is the 0.6826 cm body row plus about 0.762 cm for the header
            // row. The width is the sum of the eight column widths.
            this.tblProductWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(20.195436477661133D), Telerik.Reporting.Drawing.Unit.Cm(1.4446264505386353D));
            // The table's own border follows the same pattern as its cells: every edge transparent
            // except a light gray dotted bottom.
            this.tblProductWiseEmployeeSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblProductWiseEmployeeSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblProductWiseEmployeeSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblProductWiseEmployeeSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblProductWiseEmployeeSummary.Style.Font.Name = "Century Gothic";
            // The named styles link these items to rules in the report's style sheet. The
            // properties set directly on each item sit alongside those rules.
            this.tblProductWiseEmployeeSummary.StyleName = "Normal.TableNormal";
            // 
            // textBox126
            // 
            this.textBox126.Name = "textBox126";
            // Each cell's width matches its column: 3.0218 cm here against 3.0218 cm for column 0,
            // where SetCellContent put this box.
            this.textBox126.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.0218136310577393D), Telerik.Reporting.Drawing.Unit.Cm(0.6826258301734924D));
            this.textBox126.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox126.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox126.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            // The solid default style with a transparent default color leaves only the light gray
            // dotted bottom visible. Each row therefore gets a dotted underline, while the sides
            // and top stay invisible.
            this.textBox126.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox126.Style.Font.Name = "Century Gothic";
            // Left padding appears only on the Name, TopicName and Total cells. The left-aligned
            // Name and TopicName text thus starts 0.1 in from the cell edge.
            this.textBox126.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox126.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox126.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox126.StyleName = "Normal.TableBody";
            // Field expressions resolve against the current item of the table's bound collection,
            // so each element of ProductWiseEmployeeSummary must expose a Name member, and
            // likewise for the other fields below.
            this.textBox126.Value = "= Fields.Name";
            // 
            // textBox127
            // 
            this.textBox127.Name = "textBox127";
            // The width 1.7411 cm matches column 5, the CallbackNote column.
            this.textBox127.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.7410558462142944D), Telerik.Reporting.Drawing.Unit.Cm(0.6826258301734924D));
            this.textBox127.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox127.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox127.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox127.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox127.Style.Font.Name = "Century Gothic";
            this.textBox127.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox127.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox127.StyleName = "Normal.TableBody";
            this.textBox127.Value = "= Fields.CallbackNote";
            // 
            // textBox128
            // 
            this.textBox128.Name = "textBox128";
            // The width 2.1271 cm matches column 4, which holds Transfer.
            this.textBox128.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1270930767059326D), Telerik.Reporting.Drawing.Unit.Cm(0.6826258301734924D));
            this.textBox128.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox128.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox128.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox128.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox128.Style.Font.Name = "Century Gothic";
            this.textBox128.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox128.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox128.StyleName = "Normal.TableBody";
            this.textBox128.Value = "= Fields.Transfer";
            // 
            // textBox129
            // 
            this.textBox129.Name = "textBox129";
            // The width 2.3017 cm matches column 3, the DirectHandling column.
            this.textBox129.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.301685094833374D), Telerik.Reporting.Drawing.Unit.Cm(0.6826258301734924D));
            this.textBox129.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox129.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox129.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox129.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox129.Style.Font.Name = "Century Gothic";
            this.textBox129.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox129.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox129.StyleName = "Normal.TableBody";
            this.textBox129.Value = "= Fields.DirectHandling";
            // 
            // textBox130
            // 
            this.textBox130.Name = "textBox130";
            // The width 4.7922 cm matches column 1, the widest column, which holds TopicName.
            this.textBox130.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.792247295379639D), Telerik.Reporting.Drawing.Unit.Cm(0.6826258301734924D));
            this.textBox130.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox130.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox130.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox130.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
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
            // The width 2.3319 cm matches column 7, the last column, which holds
            // AverageCallDuration; this box carries no Format, so the duration shows as supplied.
            this.textBox132.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.3318593502044678D), Telerik.Reporting.Drawing.Unit.Cm(0.6826258301734924D));
            this.textBox132.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox132.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox132.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox132.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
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
            // The width 2.0914 cm matches column 6, where the percentage value is placed.
            this.textBox133.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.0913541316986084D), Telerik.Reporting.Drawing.Unit.Cm(0.6826258301734924D));
            this.textBox133.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox133.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox133.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox133.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox133.Style.Font.Name = "Century Gothic";
            this.textBox133.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox133.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox133.StyleName = "Normal.TableBody";
            // Together with the Format "{0:0.00}" above, the value is rounded to exactly two
            // decimals without scaling: 7 shows as "7.00" and 33.333 as "33.33". No percent sign
            // is added.
            this.textBox133.Value = "= Fields.PercentageDirectHandling";
            // 
            // textBox131
            // 
            this.textBox131.Name = "textBox131";
            // This Total cell, unlike its neighbours, does not set BorderStyle.Default. Because
            // the default border color is transparent, only the dotted bottom edge is visible
            // either way.
            this.textBox131.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.7883329391479492D), Telerik.Reporting.Drawing.Unit.Cm(0.6826258301734924D));
            this.textBox131.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox131.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox131.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox131.Style.Font.Name = "Century Gothic";
            this.textBox131.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox131.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox131.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox131.StyleName = "Normal.TableBody";
            // Total sits in column 2, between TopicName and DirectHandling, even though its box is
            // declared after the others.
            this.textBox131.Value = "= Fields.Total";
            // 
            // txtProductWiseEmployeeSummaryDescription
            // 
            this.txtProductWiseEmployeeSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(5.079999923706055D));
            // The top at 5.08 cm is 0.254 cm (0.1 in) below the rule at 4.826 cm, leaving a small
            // gap between line and text.
            this.txtProductWiseEmployeeSummaryDescription.Name = "txtProductWiseEmployeeSummaryDescription";
            this.txtProductWiseEmployeeSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtProductWiseEmployeeSummaryDescription.Style.Font.Name = "Century Gothic";
            this.txtProductWiseEmployeeSummaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // A fixed caption string with one non-breaking space entity; the leading "=" that
            // marks an expression is absent.
            this.txtProductWiseEmployeeSummaryDescription.Value = "Product wise&nbsp;employee\'s summary description";
            // 
            // shape18
            // 
            this.shape18.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(4.825997352600098D));
            // The product caption's top is at 1.7 in, about 4.318 cm. Adding its 0.508 cm height
            // places this rule at 4.826 cm, the caption's bottom edge.
            this.shape18.Name = "shape18";
            this.shape18.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape18.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.072004638612270355D));
            this.shape18.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            // The line color matches the product caption's color set below.
            this.shape18.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // txtProductWiseEmployeeSummaryTitle
            // 
            this.txtProductWiseEmployeeSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.083333335816860199D), Telerik.Reporting.Drawing.Unit.Inch(1.6999969482421875D));
            // The product-wise section is the topmost of the four positioned here, at 1.7 in. The
            // question-wise, themepage-wise and question-answer captions follow at 3.3, about
            // 4.898 and 6.6 in.
            this.txtProductWiseEmployeeSummaryTitle.Name = "txtProductWiseEmployeeSummaryTitle";
            this.txtProductWiseEmployeeSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4750390052795411D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtProductWiseEmployeeSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtProductWiseEmployeeSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtProductWiseEmployeeSummaryTitle.Style.Font.Strikeout = false;
            this.txtProductWiseEmployeeSummaryTitle.Style.Font.Underline = false;
            this.txtProductWiseEmployeeSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            // The caption is plain text and sits directly above the rule drawn by shape18.
            this.txtProductWiseEmployeeSummaryTitle.Value = "Product wise employee\'s summary";
            // 
            // txtThemeWiseEmployeeSummaryTitle
            // 
            this.txtThemeWiseEmployeeSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.083333335816860199D), Telerik.Reporting.Drawing.Unit.Inch(4.89783239364624D));
            // The top at about 4.898 in (12.44 cm) plus the 0.508 cm height puts the caption's
            // bottom on the rule at about 12.949 cm drawn by shape21.
            this.txtThemeWiseEmployeeSummaryTitle.Name = "txtThemeWiseEmployeeSummaryTitle";
            this.txtThemeWiseEmployeeSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4750390052795411D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtThemeWiseEmployeeSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtThemeWiseEmployeeSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtThemeWiseEmployeeSummaryTitle.Style.Font.Strikeout = false;
            this.txtThemeWiseEmployeeSummaryTitle.Style.Font.Underline = false;
            this.txtThemeWiseEmployeeSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            // The caption says "Themepage", matching the ThemepageWiseEmployeeSummary field that
            // the table below binds to.
            this.txtThemeWiseEmployeeSummaryTitle.Value = "Themepage wise employee\'s summary";
            // 
            // shape21
            // 
            this.shape21.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(12.948705673217773D));
            // This rule separates the themepage caption from its description, which starts about
            // 0.238 cm lower at 13.187 cm.
            this.shape21.Name = "shape21";
            this.shape21.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape21.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.072004638612270355D));
            this.shape21.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape21.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // txtThemeWiseEmployeeSummaryDescription
            // 
            this.txtThemeWiseEmployeeSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.11844883859157562D), Telerik.Reporting.Drawing.Unit.Cm(13.186830520629883D));
            // The left offset of about 0.118 cm differs from the 0.238 cm used by the product and
            // question descriptions, so this text starts slightly further left.
            this.txtThemeWiseEmployeeSummaryDescription.Name = "txtThemeWiseEmployeeSummaryDescription";
            this.txtThemeWiseEmployeeSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtThemeWiseEmployeeSummaryDescription.Style.Font.Name = "Century Gothic";
            this.txtThemeWiseEmployeeSummaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtThemeWiseEmployeeSummaryDescription.Value = "Themepage&nbsp;wise&nbsp;employee\'s summary description";
            // 
            // tblThemeWiseEmployeeSummary
            // 
            this.tblThemeWiseEmployeeSummary.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ThemepageWiseEmployeeSummary"));
            // The eight widths sum to about 19.901 cm, the table width set below. The first
            // column, 3.0981 cm, equals the first column of the question-answer table, so their
            // Name columns line up.
            this.tblThemeWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.0981154441833496D)));
            this.tblThemeWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.2039260864257812D)));
            this.tblThemeWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.6560419797897339D)));
            this.tblThemeWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.2454390525817871D)));
            this.tblThemeWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.1524121761322021D)));
            this.tblThemeWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.4256041049957275D)));
            this.tblThemeWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.1371676921844482D)));
            this.tblThemeWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.9824984073638916D)));
            this.tblThemeWiseEmployeeSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.68262565135955811D)));
            // The column mapping mirrors the product table: 0 Name, 1 TopicName, 2 Total, 3
            // DirectHandling, 4 Transfer, 5 CallbackNote, 6 PercentageDirectHandling, 7
            // AverageCallDuration. Both bound collections must therefore expose the same field
            // names.
            this.tblThemeWiseEmployeeSummary.Body.SetCellContent(0, 0, this.textBox158);
            this.tblThemeWiseEmployeeSummary.Body.SetCellContent(0, 5, this.textBox159);
            this.tblThemeWiseEmployeeSummary.Body.SetCellContent(0, 4, this.textBox160);
            this.tblThemeWiseEmployeeSummary.Body.SetCellContent(0, 3, this.textBox161);
            this.tblThemeWiseEmployeeSummary.Body.SetCellContent(0, 1, this.textBox162);
            this.tblThemeWiseEmployeeSummary.Body.SetCellContent(0, 7, this.textBox163);
            this.tblThemeWiseEmployeeSummary.Body.SetCellContent(0, 6, this.textBox164);
            this.tblThemeWiseEmployeeSummary.Body.SetCellContent(0, 2, this.textBox165);
            // Header cells textBox166 to textBox173 sit above columns 0 to 7 in the order their
            // groups are added below.
            tableGroup45.ReportItem = this.textBox166;
            tableGroup46.Name = "group3";
            tableGroup46.ReportItem = this.textBox167;
            // The group names match those used in the product table except this one, which is
            // named group12 where the product table has group8.
            tableGroup47.Name = "group12";
            tableGroup47.ReportItem = this.textBox168;
            tableGroup48.Name = "group2";
            tableGroup48.ReportItem = this.textBox169;
            tableGroup49.Name = "group";
            tableGroup49.ReportItem = this.textBox170;
            tableGroup50.ReportItem = this.textBox171;
            tableGroup51.Name = "group11";
            tableGroup51.ReportItem = this.textBox172;
            tableGroup52.Name = "group10";
            tableGroup52.ReportItem = this.textBox173;
            // As in the product table, the order of these additions decides which header lands
            // above which body column.
            this.tblThemeWiseEmployeeSummary.ColumnGroups.Add(tableGroup45);
            this.tblThemeWiseEmployeeSummary.ColumnGroups.Add(tableGroup46);
            this.tblThemeWiseEmployeeSummary.ColumnGroups.Add(tableGroup47);
            this.tblThemeWiseEmployeeSummary.ColumnGroups.Add(tableGroup48);
            this.tblThemeWiseEmployeeSummary.ColumnGroups.Add(tableGroup49);
            this.tblThemeWiseEmployeeSummary.ColumnGroups.Add(tableGroup50);
            this.tblThemeWiseEmployeeSummary.ColumnGroups.Add(tableGroup51);
            this.tblThemeWiseEmployeeSummary.ColumnGroups.Add(tableGroup52);
            this.tblThemeWiseEmployeeSummary.ColumnHeadersPrintOnEveryPage = true;
            this.tblThemeWiseEmployeeSummary.DataSource = null;
            // All sixteen boxes of this table are registered here: eight body cells and eight
            // header cells.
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
            // The table's top at about 14.245 cm falls just below the description, which spans
            // about 13.187 to 14.203 cm.
            this.tblThemeWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(14.245163917541504D));
            this.tblThemeWiseEmployeeSummary.Name = "tblThemeWiseEmployeeSummary";
            this.tblThemeWiseEmployeeSummary.NoDataMessage = "";
            this.tblThemeWiseEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblThemeWiseEmployeeSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblThemeWiseEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblThemeWiseEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblThemeWiseEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblThemeWiseEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // This repeats the product table's row structure: a Detail group with a null Grouping,
            // so each record yields one row, and a single child group named group1.
            tableGroup54.Name = "group1";
            tableGroup53.ChildGroups.Add(tableGroup54);
            tableGroup53.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup53.Name = "Detail";
            this.tblThemeWiseEmployeeSummary.RowGroups.Add(tableGroup53);
            // The width equals the sum of the eight column widths, about 19.901 cm. The height
            // again includes the 0.6826 cm body row plus the header row.
            this.tblThemeWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.90120506286621D), Telerik.Reporting.Drawing.Unit.Cm(1.4446263313293457D));
            this.tblThemeWiseEmployeeSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblThemeWiseEmployeeSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblThemeWiseEmployeeSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblThemeWiseEmployeeSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblThemeWiseEmployeeSummary.Style.Font.Name = "Century Gothic";
            this.tblThemeWiseEmployeeSummary.StyleName = "Normal.TableNormal";
            // 
            // textBox158
            // 
            this.textBox158.Name = "textBox158";
            // The width 3.0981 cm matches column 0, which holds the Name field.
            this.textBox158.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.0981156826019287D), Telerik.Reporting.Drawing.Unit.Cm(0.68262565135955811D));
            this.textBox158.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox158.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox158.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox158.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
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
            // The width 2.4256 cm matches column 5, where CallbackNote is shown; this column is
            // wider here than in the product table (1.7411 cm).
            this.textBox159.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.4256036281585693D), Telerik.Reporting.Drawing.Unit.Cm(0.68262571096420288D));
            this.textBox159.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox159.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox159.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox159.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox159.Style.Font.Name = "Century Gothic";
            this.textBox159.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox159.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox159.StyleName = "Normal.TableBody";
            this.textBox159.Value = "= Fields.CallbackNote";
            // 
            // textBox160
            // 
            this.textBox160.Name = "textBox160";
            // The width 2.1524 cm matches column 4, which shows Transfer.
            this.textBox160.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1524124145507812D), Telerik.Reporting.Drawing.Unit.Cm(0.68262565135955811D));
            this.textBox160.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox160.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox160.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox160.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox160.Style.Font.Name = "Century Gothic";
            this.textBox160.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox160.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox160.StyleName = "Normal.TableBody";
            this.textBox160.Value = "= Fields.Transfer";
            // 
            // textBox161
            // 
            this.textBox161.Name = "textBox161";
            // The width 2.2454 cm matches column 3, which shows DirectHandling.
            this.textBox161.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.245438575744629D), Telerik.Reporting.Drawing.Unit.Cm(0.68262571096420288D));
            this.textBox161.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox161.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox161.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox161.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox161.Style.Font.Name = "Century Gothic";
            this.textBox161.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox161.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox161.StyleName = "Normal.TableBody";
            this.textBox161.Value = "= Fields.DirectHandling";
            // 
            // textBox162
            // 
            this.textBox162.Name = "textBox162";
            // The width 4.2039 cm matches column 1, which holds TopicName and is narrower than the
            // product table's 4.7922 cm.
            this.textBox162.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.203925609588623D), Telerik.Reporting.Drawing.Unit.Cm(0.68262571096420288D));
            this.textBox162.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox162.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox162.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox162.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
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
            // The width 1.9825 cm matches column 7, which shows AverageCallDuration without a
            // Format.
            this.textBox163.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.982498288154602D), Telerik.Reporting.Drawing.Unit.Cm(0.68262571096420288D));
            this.textBox163.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox163.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox163.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox163.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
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
            // With the "{0:0.00}" Format above, the percentage is shown with two decimals and no
            // scaling: 0.5 becomes "0.50".
            this.textBox164.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1371665000915527D), Telerik.Reporting.Drawing.Unit.Cm(0.68262565135955811D));
            this.textBox164.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox164.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox164.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox164.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox164.Style.Font.Name = "Century Gothic";
            this.textBox164.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox164.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox164.StyleName = "Normal.TableBody";
            this.textBox164.Value = "= Fields.PercentageDirectHandling";
            // 
            // textBox165
            // 
            this.textBox165.Name = "textBox165";
            // The width 1.6560 cm matches column 2, which shows Total. As in the product table,
            // this cell sets no default border style, yet only the dotted bottom shows.
            this.textBox165.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.6560419797897339D), Telerik.Reporting.Drawing.Unit.Cm(0.68262571096420288D));
            this.textBox165.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox165.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox165.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox165.Style.Font.Name = "Century Gothic";
            this.textBox165.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox165.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox165.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox165.StyleName = "Normal.TableBody";
            this.textBox165.Value = "= Fields.Total";
            // 
            // txtQuestionAnswerWiseEmployeeSummaryTitle
            // 
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.04663340374827385D), Telerik.Reporting.Drawing.Unit.Inch(6.6000061035156249D));
            // The top at 6.6 in, about 16.764 cm, plus the 0.508 cm height places the caption's
            // bottom on the rule at about 17.272 cm drawn by shape23.
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Name = "txtQuestionAnswerWiseEmployeeSummaryTitle";
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4750390052795411D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Style.Font.Strikeout = false;
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Style.Font.Underline = false;
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            // The caption text is the same as txtQuestionWiseEmployeeSummaryTitle, so both
            // question sections carry one heading.
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Value = "Question wise employee\'s summary";
            // 
            // shape23
            // 
            this.shape23.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.06340374797582626D), Telerik.Reporting.Drawing.Unit.Cm(17.272226333618164D));
            // This rule is offset about 0.063 cm from the left, where the other three rules start
            // at 0.
            this.shape23.Name = "shape23";
            this.shape23.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape23.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.072004638612270355D));
            this.shape23.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape23.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // txtQuestionAnswerWiseEmployeeSummaryDescription
            // 
            this.txtQuestionAnswerWiseEmployeeSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.06340374797582626D), Telerik.Reporting.Drawing.Unit.Cm(17.53680992126465D));
            // The top at about 17.537 cm is about 0.265 cm below the rule, close to the 0.254 cm
            // gap used in the product section.
            this.txtQuestionAnswerWiseEmployeeSummaryDescription.Name = "txtQuestionAnswerWiseEmployeeSummaryDescription";
            this.txtQuestionAnswerWiseEmployeeSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtQuestionAnswerWiseEmployeeSummaryDescription.Style.Font.Name = "Century Gothic";
            this.txtQuestionAnswerWiseEmployeeSummaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // The fixed caption is identical to the question-wise description text.
            this.txtQuestionAnswerWiseEmployeeSummaryDescription.Value = "Question&nbsp;wise&nbsp;employee\'s summary description";
            // 
            // tblQuestionAnswerWiseEmployeeSummary
            // 
            this.tblQuestionAnswerWiseEmployeeSummary.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.QuestionAnswerWiseEmployeeSummary"));
            // Five columns are added, the second by far the widest at about 10.316 cm. Together
            // they sum to about 19.692 cm.
            this.tblQuestionAnswerWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.0981156826019287D)));
            this.tblQuestionAnswerWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(10.315797805786133D)));
            this.tblQuestionAnswerWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.656042456626892D)));
            this.tblQuestionAnswerWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.137166976928711D)));
            this.tblQuestionAnswerWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.4852075576782227D)));
            this.tblQuestionAnswerWiseEmployeeSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.68262565135955811D)));
            // The cells are placed as 0 textBox177, 1 textBox184, 2 textBox187, 3 textBox186 and 4
            // textBox185, so declaration order again differs from column order.
            this.tblQuestionAnswerWiseEmployeeSummary.Body.SetCellContent(0, 0, this.textBox177);
            this.tblQuestionAnswerWiseEmployeeSummary.Body.SetCellContent(0, 1, this.textBox184);
            this.tblQuestionAnswerWiseEmployeeSummary.Body.SetCellContent(0, 4, this.textBox185);
            this.tblQuestionAnswerWiseEmployeeSummary.Body.SetCellContent(0, 3, this.textBox186);
            this.tblQuestionAnswerWiseEmployeeSummary.Body.SetCellContent(0, 2, this.textBox187);
	}
}
}
