/*
 * Sets up the question/answer part of the general monthly report: a panel of titled subsections
 * with data-bound tables, plus the body cells and row grouping of the mailbox table.
 * InitializeQuestionAnswerSection only assigns layout, style, binding and conditional-formatting
 * properties on fields of this partial class, so every field it touches must already hold an
 * instance before it is called, or the first access throws a NullReferenceException. The tables
 * all follow one pattern. A DataSource binding points at a collection field of the current record,
 * three body columns are filled with SetCellContent, three column groups carry the header cells,
 * and a detail row group repeats the body row once per record. Formatting rules keyed on boolean
 * flag fields bold total, question or channel rows and indent the rows beneath them.
 */
namespace Dorneno.Kcs.Reports.Native
{
    using System.Xml.Serialization;
    using Telerik.Reporting;
    using Telerik.Reporting.Processing;
    using Telerik.Reporting.Drawing;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    
    public partial class GeneralMonthlyReport : Telerik.Reporting.Report
    {
        #region Component Designer generated code

        /// <summary>
        /// Builds the object graph in a fixed order. It creates the locals first, then wires each
        /// table's cells, groups and styles, and finally attaches formatting rules to cells.
        /// Nothing here runs at render time; the expressions it assigns are evaluated later, once
        /// per data record, by the reporting engine.
        /// </summary>
        private void InitializeQuestionAnswerSection()
        {
            // The resource manager is keyed to the GeneralMonthlyReport type, so GetString looks
            // up entries in that class's resources by keys such as
            // "txtContactPerTopicTotalCaption.Value". It supplies the longer description and
            // caption texts further down.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralMonthlyReport));
            // Every TableGroup local belongs to exactly one table. Groups 19 and 20 form the
            // mailbox rows, 21 to 24 the per-answer table, 25 to 28 the per-question table, 29 to
            // 33 the question summary, and 34 to 38 the channel table. Reusing one group object in
            // two tables would tie their structures together.
            Telerik.Reporting.TableGroup tableGroup19 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup20 = new Telerik.Reporting.TableGroup();
            // This rule is created once and later attached to all four mailbox body cells, so its
            // condition and style apply to the whole row at once.
            Telerik.Reporting.Drawing.FormattingRule formattingRule16 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.TableGroup tableGroup21 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup22 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup23 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup24 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup25 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup26 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup27 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup28 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup29 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup30 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup31 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup32 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup33 = new Telerik.Reporting.TableGroup();
            // Rules 17 and 18 drive the first column of the question summary. Rules 19 and 20 bold
            // its count and percentage cells.
            Telerik.Reporting.Drawing.FormattingRule formattingRule17 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule18 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule19 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule20 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.TableGroup tableGroup34 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup35 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup36 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup37 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup38 = new Telerik.Reporting.TableGroup();
            // Rules 21 and 22 mirror rules 17 and 18, but test the channel flag in the channel
            // table.
            Telerik.Reporting.Drawing.FormattingRule formattingRule21 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule22 = new Telerik.Reporting.Drawing.FormattingRule();
            // Only the vertical alignment of the no-data area is set for the mailbox table here;
            // it controls where any no-data content sits when the bound collection is empty.
            this.tblCompletedEmail.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // tableGroup20 has no grouping of its own. It sits under the detail group as a child,
            // so the body row hangs one level below the record-level group.
            tableGroup20.Name = "group1";
            tableGroup19.ChildGroups.Add(tableGroup20);
            // A Grouping with a null expression makes this a detail group. Records are not merged
            // by any key, so each record of the data source produces its own row; with 5 records
            // the table renders 5 body rows.
            tableGroup19.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup19.Name = "Detail";
            // Attaching the parent group brings its child along. The hierarchy is Detail, then
            // group1, then the body row.
            this.tblCompletedEmail.RowGroups.Add(tableGroup19);
            this.tblCompletedEmail.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.38266944885254), Telerik.Reporting.Drawing.Unit.Cm(1.4446256160736084));
            // Default border transparent and solid with a dotted light-gray bottom means only a
            // dotted rule under each row is visible. The bottom setting overrides the default for
            // that one edge. The same four-line pattern recurs on every table and cell below.
            this.tblCompletedEmail.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblCompletedEmail.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblCompletedEmail.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblCompletedEmail.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblCompletedEmail.Style.Font.Name = "Century Gothic";
            // StyleName pulls in a named style from the report's style sheet. The explicit Style
            // values set just above take precedence over it on this item.
            this.tblCompletedEmail.StyleName = "Normal.TableNormal";
            // The filter compares the IsTotal field of the current row with True. Only rows where
            // it matches are bold. For example, a row with IsTotal true shows its mailbox and all
            // three counts in bold, while ordinary mailbox rows keep the normal weight.
            formattingRule16.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsTotal", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule16.Style.Font.Bold = true;
            // Sharing formattingRule16 across the four cells keeps a total row uniformly bold.
            // Editing this rule changes all four cells together.
            this.textBox213.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule16});
            this.textBox213.Name = "textBox213";
            this.textBox213.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.837685585021973), Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979));
            this.textBox213.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox213.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox213.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox213.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox213.Style.Font.Name = "Century Gothic";
            // The mailbox name is left-aligned with a 0.1 inch inset. The three count columns that
            // follow are centered.
            this.textBox213.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612);
            this.textBox213.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox213.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox213.StyleName = "Normal.TableBody";
            // Value expressions starting with "=" are evaluated against the table's current
            // record. This cell shows the Mailbox field, and the next three show TotalInbox,
            // TotalHandled and TotalDeleted of the same record.
            this.textBox213.Value = "= Fields.Mailbox";
            this.textBox216.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule16});
            this.textBox216.Name = "textBox216";
            // The count cells are narrower than the name cell. Their widths are 3.026, 2.974 and
            // 2.487 cm against 7.838 cm for the mailbox column.
            this.textBox216.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.0261528491973877), Telerik.Reporting.Drawing.Unit.Cm(0.6826255321502686));
            this.textBox216.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox216.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox216.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox216.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox216.Style.Font.Name = "Century Gothic";
            this.textBox216.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox216.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox216.StyleName = "Normal.TableBody";
            this.textBox216.Value = "= Fields.TotalInbox";
            this.textBox218.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule16});
            this.textBox218.Name = "textBox218";
            this.textBox218.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.973665714263916), Telerik.Reporting.Drawing.Unit.Cm(0.6826255321502686));
            this.textBox218.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox218.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox218.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox218.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox218.Style.Font.Name = "Century Gothic";
            this.textBox218.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox218.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox218.StyleName = "Normal.TableBody";
            this.textBox218.Value = "= Fields.TotalHandled";
            this.textBox221.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule16});
            this.textBox221.Name = "textBox221";
            this.textBox221.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.486830711364746), Telerik.Reporting.Drawing.Unit.Cm(0.6826255917549133));
            this.textBox221.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox221.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox221.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox221.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox221.Style.Font.Name = "Century Gothic";
            this.textBox221.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox221.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox221.StyleName = "Normal.TableBody";
            this.textBox221.Value = "= Fields.TotalDeleted";
            // The panel receives 18 items as children. The Location values set later for each item
            // are measured from the panel's top-left corner, not from the report section.
            this.panelContactsPerQuestionAnswer.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtContactsPerQuestionAnswerDescription,
            this.txtContactsPerQuestionAnswerTitle,
            this.shape6,
            this.txtContactsPerQuestionTitle,
            this.txtContactsPerAnswerTitle,
            this.tblContactsPerAnswer,
            this.txtContactPerTopicTotalCaption,
            this.tblContactsPerQuestion,
            this.txtQuestionWiseAnswerSummaryTitle,
            this.shape22,
            this.txtQuestionWiseAnswerSummaryDescription,
            this.tblQuestionWiseAnswerSummary,
            this.txtContactPerQuestionTotalCaption,
            this.txtContactPerChannelAnswerTitle,
            this.table1,
            this.txtContactPerChannelAnswerDescription,
            this.shape37,
            this.txtTotalChannelContactAnswer});
            // The panel sits 54.37 inches (about 138.1 cm) below the top of its container. Its
            // children keep their relative layout wherever the panel is moved.
            this.panelContactsPerQuestionAnswer.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(54.37007522583008D));
            this.panelContactsPerQuestionAnswer.Name = "panelContactsPerQuestionAnswer";
            // The panel is 19.655 cm wide and 19.70 cm tall. The lowest positioned child in this
            // method, table1, starts at 16.14 cm and is 1.76 cm tall, so it ends at about 17.90
            // cm, inside the panel.
            this.panelContactsPerQuestionAnswer.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.655029296875D), Telerik.Reporting.Drawing.Unit.Cm(19.700037002563477D));
            // The section description sits at 0.979 cm, just below the divider line at 0.762 cm.
            // Its text comes from the resources rather than a literal.
            this.txtContactsPerQuestionAnswerDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(0.9789583086967468D));
            this.txtContactsPerQuestionAnswerDescription.Name = "txtContactsPerQuestionAnswerDescription";
            this.txtContactsPerQuestionAnswerDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtContactsPerQuestionAnswerDescription.Style.Font.Name = "Century Gothic";
            this.txtContactsPerQuestionAnswerDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtContactsPerQuestionAnswerDescription.Value = resources.GetString("txtContactsPerQuestionAnswerDescription.Value");
            // The title is positioned in inches, unlike most items here. It starts at 0.0833 in
            // and is 0.2 in tall, so its bottom is at 0.2833 in, about 0.72 cm, just above the
            // divider at 0.762 cm. Bottom alignment keeps the text against that line.
            this.txtContactsPerQuestionAnswerTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.0833333358168602D));
            this.txtContactsPerQuestionAnswerTitle.Name = "txtContactsPerQuestionAnswerTitle";
            this.txtContactsPerQuestionAnswerTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            // The same ARGB triple colors all three section titles and both divider lines.
            // Changing the color in one place leaves the others unchanged unless they are edited
            // as well.
            this.txtContactsPerQuestionAnswerTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtContactsPerQuestionAnswerTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtContactsPerQuestionAnswerTitle.Style.Font.Strikeout = false;
            this.txtContactsPerQuestionAnswerTitle.Style.Font.Underline = false;
            this.txtContactsPerQuestionAnswerTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtContactsPerQuestionAnswerTitle.Value = "Contacts per question/answer";
            // shape6 is the divider under the first title. It spans 19.558 cm of the 19.655 cm
            // panel width.
            this.shape6.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7619996666908264D));
            this.shape6.Name = "shape6";
            // LineDirection.EW draws a horizontal line. The 0.072 inch height only gives the shape
            // a box to draw in.
            this.shape6.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape6.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            // The line itself is drawn in Style.Color. The background system color only fills the
            // shape's box.
            this.shape6.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape6.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // This sub-title band at 2.794 cm sits between the caption at 2.032 cm and the
            // per-question table at 3.44 cm.
            this.txtContactsPerQuestionTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(2.7940025329589844D));
            this.txtContactsPerQuestionTitle.Name = "txtContactsPerQuestionTitle";
            this.txtContactsPerQuestionTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(0.5080015659332275D));
            this.txtContactsPerQuestionTitle.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.txtContactsPerQuestionTitle.Style.Font.Name = "Century Gothic";
            this.txtContactsPerQuestionTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            this.txtContactsPerQuestionTitle.Value = "Contact history per question";
            // The per-answer band at 5.588 cm heads the table placed at 6.35 cm. It is configured
            // before the per-question table in code, but only the Location values decide the
            // vertical order on the page.
            this.txtContactsPerAnswerTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(5.587998390197754D));
            this.txtContactsPerAnswerTitle.Name = "txtContactsPerAnswerTitle";
            this.txtContactsPerAnswerTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(0.5080015659332275D));
            this.txtContactsPerAnswerTitle.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.txtContactsPerAnswerTitle.Style.Font.Name = "Century Gothic";
            this.txtContactsPerAnswerTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            this.txtContactsPerAnswerTitle.Value = "Contact history per answer";
            // The table's data source is bound to the ContactsPerAnswers field of the enclosing
            // record. It is evaluated when the report is processed, so each record supplying the
            // section brings its own collection of answer rows.
            this.tblContactsPerAnswer.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerAnswers"));
            // The three column widths, 12.7088 + 2.8663 + 3.4325 cm, add up to 19.0077 cm. That
            // equals the table width set below, so changing a column means updating the table Size
            // and the matching cell Size too.
            this.tblContactsPerAnswer.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(12.708839416503906D)));
            this.tblContactsPerAnswer.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.8663463592529297D)));
            this.tblContactsPerAnswer.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.4324772357940674D)));
            // There is a single body row template of 0.6826 cm. The detail group repeats it once
            // per record.
            this.tblContactsPerAnswer.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826252341270447D)));
            // SetCellContent takes a row index and a column index. Row 0, columns 0 to 2 hold
            // topic, total and percentage, in the same left-to-right order as the column groups
            // added below.
            this.tblContactsPerAnswer.Body.SetCellContent(0, 0, this.textBox39);
            this.tblContactsPerAnswer.Body.SetCellContent(0, 1, this.textBox40);
            this.tblContactsPerAnswer.Body.SetCellContent(0, 2, this.textBox41);
            // Each column group's ReportItem is the header cell of that column. The order of the
            // ColumnGroups.Add calls, not the group names, decides which header lands over which
            // body column.
            tableGroup21.ReportItem = this.textBox42;
            tableGroup22.ReportItem = this.textBox43;
            tableGroup23.Name = "group3";
            tableGroup23.ReportItem = this.textBox44;
            this.tblContactsPerAnswer.ColumnGroups.Add(tableGroup21);
            this.tblContactsPerAnswer.ColumnGroups.Add(tableGroup22);
            this.tblContactsPerAnswer.ColumnGroups.Add(tableGroup23);
            // Body and header cells must both be in the table's Items. A cell referenced by
            // SetCellContent or a group but missing here would not be a child of the table.
            this.tblContactsPerAnswer.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox39,
            this.textBox40,
            this.textBox41,
            this.textBox42,
            this.textBox43,
            this.textBox44});
            this.tblContactsPerAnswer.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2645833194255829D), Telerik.Reporting.Drawing.Unit.Cm(6.349999904632568D));
            this.tblContactsPerAnswer.Name = "tblContactsPerAnswer";
            this.tblContactsPerAnswer.NoDataMessage = "";
            // NoDataStyle applies to the area the table renders when the bound collection has no
            // records. Here it is dotted, centered and colored Firebrick at 11 points.
            this.tblContactsPerAnswer.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblContactsPerAnswer.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblContactsPerAnswer.NoDataStyle.Font.Name = "Century Gothic";
            this.tblContactsPerAnswer.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblContactsPerAnswer.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblContactsPerAnswer.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // This is the same detail grouping as the mailbox table, but without a child group.
            // The body row attaches directly to the record-level group.
            tableGroup24.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup24.Name = "Detail";
            this.tblContactsPerAnswer.RowGroups.Add(tableGroup24);
            // The width, 19.0077 cm, matches the sum of the three columns. The 1.4446 cm height
            // covers the header row plus the 0.6826 cm body row.
            this.tblContactsPerAnswer.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.007661819458008D), Telerik.Reporting.Drawing.Unit.Cm(1.4446254968643188D));
            this.tblContactsPerAnswer.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblContactsPerAnswer.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblContactsPerAnswer.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblContactsPerAnswer.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblContactsPerAnswer.Style.Font.Name = "Century Gothic";
            this.tblContactsPerAnswer.StyleName = "Normal.TableNormal";
            // With KeepTogether off, a cell may be split across a page break instead of being
            // pushed whole onto the next page.
            this.textBox39.KeepTogether = false;
            this.textBox39.Name = "textBox39";
            this.textBox39.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(12.708845138549805D), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D));
            this.textBox39.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox39.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox39.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox39.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox39.Style.Font.Name = "Century Gothic";
            this.textBox39.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox39.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox39.StyleName = "Normal.TableBody";
            // Both the per-answer and per-question tables read Topic, Total and Percentage.
            // Records in either collection must expose those field names, or the cells cannot
            // resolve them.
            this.textBox39.Value = "= Fields.Topic";
            this.textBox40.KeepTogether = false;
            this.textBox40.Name = "textBox40";
            this.textBox40.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.866346836090088D), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D));
            this.textBox40.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox40.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox40.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox40.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox40.Style.Font.Name = "Century Gothic";
            this.textBox40.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox40.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox40.StyleName = "Normal.TableBody";
            this.textBox40.Value = "= Fields.Total";
            // The format string always shows two decimals. A Percentage of 12.5 prints as "12.50",
            // and 3.456 is rounded to "3.46".
            this.textBox41.Format = "{0:0.00}";
            this.textBox41.KeepTogether = false;
            this.textBox41.Name = "textBox41";
            this.textBox41.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.4324777126312256D), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D));
            this.textBox41.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox41.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox41.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox41.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox41.Style.Font.Name = "Century Gothic";
            this.textBox41.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox41.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox41.StyleName = "Normal.TableBody";
            this.textBox41.Value = "= Fields.Percentage";
            // The caption sits at 2.032 cm, between the description (0.979 cm + 1.016 cm tall,
            // ending at 1.995 cm) and the per-question sub-title at 2.794 cm.
            this.txtContactPerTopicTotalCaption.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(2.032001256942749D));
            this.txtContactPerTopicTotalCaption.Name = "txtContactPerTopicTotalCaption";
            this.txtContactPerTopicTotalCaption.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(0.5080015659332275D));
            this.txtContactPerTopicTotalCaption.Style.Font.Name = "Century Gothic";
            this.txtContactPerTopicTotalCaption.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtContactPerTopicTotalCaption.Value = resources.GetString("txtContactPerTopicTotalCaption.Value");
            // The per-question table mirrors the per-answer table: same widths, row height, styles
            // and fields, bound to ContactsPerQuestions instead. The two are stacked, so keeping
            // their columns identical keeps them visually aligned.
            this.tblContactsPerQuestion.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerQuestions"));
            this.tblContactsPerQuestion.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(12.708839416503906D)));
            this.tblContactsPerQuestion.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.8663463592529297D)));
            this.tblContactsPerQuestion.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.4324772357940674D)));
            this.tblContactsPerQuestion.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826252341270447D)));
            this.tblContactsPerQuestion.Body.SetCellContent(0, 0, this.textBox38);
            this.tblContactsPerQuestion.Body.SetCellContent(0, 1, this.textBox45);
            this.tblContactsPerQuestion.Body.SetCellContent(0, 2, this.textBox46);
            // The header cells for this table are textBox56 to textBox58, added in column order as
            // for the per-answer table.
            tableGroup25.ReportItem = this.textBox56;
            tableGroup26.ReportItem = this.textBox57;
            tableGroup27.Name = "group3";
            tableGroup27.ReportItem = this.textBox58;
            this.tblContactsPerQuestion.ColumnGroups.Add(tableGroup25);
            this.tblContactsPerQuestion.ColumnGroups.Add(tableGroup26);
            this.tblContactsPerQuestion.ColumnGroups.Add(tableGroup27);
            this.tblContactsPerQuestion.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox38,
            this.textBox45,
            this.textBox46,
            this.textBox56,
            this.textBox57,
            this.textBox58});
            // Starting at 3.4396 cm with a 1.4446 cm height, the table ends near 4.884 cm. That
            // leaves about 0.70 cm before the per-answer sub-title at 5.588 cm.
            this.tblContactsPerQuestion.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2645833194255829D), Telerik.Reporting.Drawing.Unit.Cm(3.4395833015441895D));
            this.tblContactsPerQuestion.Name = "tblContactsPerQuestion";
            this.tblContactsPerQuestion.NoDataMessage = "";
            this.tblContactsPerQuestion.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblContactsPerQuestion.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblContactsPerQuestion.NoDataStyle.Font.Name = "Century Gothic";
            this.tblContactsPerQuestion.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblContactsPerQuestion.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblContactsPerQuestion.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // Detail grouping again: one body row per record of ContactsPerQuestions.
            tableGroup28.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup28.Name = "Detail";
            this.tblContactsPerQuestion.RowGroups.Add(tableGroup28);
            this.tblContactsPerQuestion.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.007661819458008D), Telerik.Reporting.Drawing.Unit.Cm(1.4446254968643188D));
            this.tblContactsPerQuestion.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblContactsPerQuestion.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblContactsPerQuestion.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblContactsPerQuestion.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblContactsPerQuestion.Style.Font.Name = "Century Gothic";
            this.tblContactsPerQuestion.StyleName = "Normal.TableNormal";
            this.textBox38.KeepTogether = false;
            this.textBox38.Name = "textBox38";
            this.textBox38.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(12.708845138549805D), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D));
            this.textBox38.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox38.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox38.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox38.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox38.Style.Font.Name = "Century Gothic";
            this.textBox38.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox38.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox38.StyleName = "Normal.TableBody";
            this.textBox38.Value = "= Fields.Topic";
            this.textBox45.KeepTogether = false;
            this.textBox45.Name = "textBox45";
            this.textBox45.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.866346836090088D), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D));
            this.textBox45.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox45.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox45.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox45.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox45.Style.Font.Name = "Century Gothic";
            this.textBox45.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox45.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox45.StyleName = "Normal.TableBody";
            this.textBox45.Value = "= Fields.Total";
            // The same two-decimal format as textBox41 applies to this table's percentage column.
            this.textBox46.Format = "{0:0.00}";
            this.textBox46.KeepTogether = false;
            this.textBox46.Name = "textBox46";
            this.textBox46.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.4324777126312256D), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D));
            this.textBox46.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox46.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox46.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox46.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox46.Style.Font.Name = "Century Gothic";
            this.textBox46.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox46.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox46.StyleName = "Normal.TableBody";
            this.textBox46.Value = "= Fields.Percentage";
            // This title is in inches. 3.3071 in equals 8.400 cm, and with its 0.2 in (0.508 cm)
            // height it ends at 8.908 cm, exactly where shape22 begins.
            this.txtQuestionWiseAnswerSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.03819986805319786D), Telerik.Reporting.Drawing.Unit.Inch(3.307100534439087D));
            this.txtQuestionWiseAnswerSummaryTitle.Name = "txtQuestionWiseAnswerSummaryTitle";
            this.txtQuestionWiseAnswerSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtQuestionWiseAnswerSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtQuestionWiseAnswerSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtQuestionWiseAnswerSummaryTitle.Style.Font.Strikeout = false;
            this.txtQuestionWiseAnswerSummaryTitle.Style.Font.Underline = false;
            this.txtQuestionWiseAnswerSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtQuestionWiseAnswerSummaryTitle.Value = "Contact question - answer relation";
            // shape22 is the divider for the question–answer subsection. It is offset 0.097 cm
            // horizontally, like the other items of this subsection.
            this.shape22.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.09702766686677933D), Telerik.Reporting.Drawing.Unit.Cm(8.908221244812012D));
            this.shape22.Name = "shape22";
            this.shape22.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape22.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape22.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape22.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // Unlike the first description, this text is a literal in code, not a resource lookup.
            this.txtQuestionWiseAnswerSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.09702766686677933D), Telerik.Reporting.Drawing.Unit.Cm(9.17280387878418D));
            this.txtQuestionWiseAnswerSummaryDescription.Name = "txtQuestionWiseAnswerSummaryDescription";
            this.txtQuestionWiseAnswerSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtQuestionWiseAnswerSummaryDescription.Style.Font.Name = "Century Gothic";
            this.txtQuestionWiseAnswerSummaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtQuestionWiseAnswerSummaryDescription.Value = "Contact question - answer relation description";
            // The QuestionWiseAnswerSummary collection is shown as one flat list. The IsQuestion
            // flag on each record tells question rows from answer rows, and the formatting rules
            // below render the two kinds differently.
            this.tblQuestionWiseAnswerSummary.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.QuestionWiseAnswerSummary"));
            // These widths add up to 19.2308 cm, 13.0312 + 2.8238 + 3.3758, matching this table's
            // Size. That is wider than the 19.0077 cm of the two tables above.
            this.tblQuestionWiseAnswerSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(13.031196594238281D)));
            this.tblQuestionWiseAnswerSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.8237557411193848D)));
            this.tblQuestionWiseAnswerSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.3758327960968018D)));
            // The body row here is 0.8326 cm, taller than the 0.6826 cm rows of the per-question
            // and per-answer tables.
            this.tblQuestionWiseAnswerSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.8326413035392761D)));
            this.tblQuestionWiseAnswerSummary.Body.SetCellContent(0, 0, this.textBox174);
            this.tblQuestionWiseAnswerSummary.Body.SetCellContent(0, 1, this.textBox178);
            this.tblQuestionWiseAnswerSummary.Body.SetCellContent(0, 2, this.textBox176);
            // As before, the order of ColumnGroups.Add maps textBox182, textBox183 and textBox175
            // onto columns 0, 1 and 2 as headers.
            tableGroup29.ReportItem = this.textBox182;
            tableGroup30.Name = "group3";
            tableGroup30.ReportItem = this.textBox183;
            tableGroup31.Name = "group13";
            tableGroup31.ReportItem = this.textBox175;
            this.tblQuestionWiseAnswerSummary.ColumnGroups.Add(tableGroup29);
            this.tblQuestionWiseAnswerSummary.ColumnGroups.Add(tableGroup30);
            this.tblQuestionWiseAnswerSummary.ColumnGroups.Add(tableGroup31);
            // When the table runs onto another page, the header row is printed again at the top of
            // each page.
            this.tblQuestionWiseAnswerSummary.ColumnHeadersPrintOnEveryPage = true;
            // The static DataSource is left null. The Binding added above assigns the collection
            // during processing.
            this.tblQuestionWiseAnswerSummary.DataSource = null;
            this.tblQuestionWiseAnswerSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox174,
            this.textBox178,
            this.textBox176,
            this.textBox182,
            this.textBox183,
            this.textBox175});
            // KeepTogether off lets a long summary break across pages instead of being moved whole
            // to the next page.
            this.tblQuestionWiseAnswerSummary.KeepTogether = false;
            this.tblQuestionWiseAnswerSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.09702766686677933D), Telerik.Reporting.Drawing.Unit.Cm(10.940034866333008D));
            this.tblQuestionWiseAnswerSummary.Name = "tblQuestionWiseAnswerSummary";
            this.tblQuestionWiseAnswerSummary.NoDataMessage = "";
            this.tblQuestionWiseAnswerSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblQuestionWiseAnswerSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblQuestionWiseAnswerSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblQuestionWiseAnswerSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblQuestionWiseAnswerSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblQuestionWiseAnswerSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // The same nesting as the mailbox table: Detail with a null grouping, then child
            // group1, under which the body row sits.
            tableGroup33.Name = "group1";
            tableGroup32.ChildGroups.Add(tableGroup33);
            tableGroup32.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup32.Name = "Detail";
            this.tblQuestionWiseAnswerSummary.RowGroups.Add(tableGroup32);
            // The height is 1.7621 cm, of which 0.8326 cm is the body row. The width matches the
            // column sum.
            this.tblQuestionWiseAnswerSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.230785369873047D), Telerik.Reporting.Drawing.Unit.Cm(1.762100338935852D));
            this.tblQuestionWiseAnswerSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblQuestionWiseAnswerSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblQuestionWiseAnswerSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblQuestionWiseAnswerSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblQuestionWiseAnswerSummary.Style.Font.Name = "Century Gothic";
            this.tblQuestionWiseAnswerSummary.StyleName = "Normal.TableNormal";
            // Rules 17 and 18 test opposite values of IsQuestion, so a row matches at most one of
            // them. Question rows become bold, and answer rows get a 1 inch left padding in place
            // of the base 0.1 inch.
            formattingRule17.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsQuestion", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule17.Style.Font.Bold = true;
            formattingRule18.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsQuestion", Telerik.Reporting.FilterOperator.Equal, "False"));
            formattingRule18.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(1D);
            // For a row with IsQuestion false, rule 18 sets the left padding to 1 inch, so the
            // answer text starts 2.54 cm into the cell instead of 0.254 cm. A row whose flag is
            // neither True nor False matches no rule and keeps the base style.
            this.textBox174.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule17,
            formattingRule18});
            this.textBox174.KeepTogether = false;
            this.textBox174.Name = "textBox174";
            this.textBox174.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(13.031196594238281D), Telerik.Reporting.Drawing.Unit.Cm(0.8326413035392761D));
            this.textBox174.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox174.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox174.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox174.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox174.Style.Font.Name = "Century Gothic";
            // The 0.1 inch base padding is what the question rows keep. Only rule 18 replaces it.
            this.textBox174.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox174.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox174.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox174.StyleName = "Normal.TableBody";
            this.textBox174.Value = "= Fields.QuestionAnswer";
            // The count cell gets its own rule object rather than reusing formattingRule17.
            // Editing one of these rules changes only the cell it is attached to.
            formattingRule19.Filters.Add(new Telerik.Reporting.Filter("= Fields.IsQuestion", Telerik.Reporting.FilterOperator.Equal, "true"));
            formattingRule19.Style.Font.Bold = true;
            this.textBox178.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule19});
            this.textBox178.KeepTogether = false;
            this.textBox178.Name = "textBox178";
            this.textBox178.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.8237552642822266D), Telerik.Reporting.Drawing.Unit.Cm(0.8326413035392761D));
            this.textBox178.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox178.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox178.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox178.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox178.Style.Font.Name = "Century Gothic";
            this.textBox178.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox178.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox178.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox178.StyleName = "Normal.TableBody";
            // Total is centered and, through rule 19, bold on question rows, so a question's count
            // stands out from its answers' counts.
            this.textBox178.Value = "= Fields.Total";
            // Rule 20 repeats rule 19's condition for the percentage cell, so the question row is
            // bold across all three columns.
            formattingRule20.Filters.Add(new Telerik.Reporting.Filter("= Fields.IsQuestion", Telerik.Reporting.FilterOperator.Equal, "true"));
            formattingRule20.Style.Font.Bold = true;
            this.textBox176.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule20});
            // Same two-decimal display as the other percentage columns. For example, 40 becomes
            // "40.00".
            this.textBox176.Format = "{0:0.00}";
            this.textBox176.KeepTogether = false;
            this.textBox176.Name = "textBox176";
            this.textBox176.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.3758320808410645D), Telerik.Reporting.Drawing.Unit.Cm(0.8326413035392761D));
            this.textBox176.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox176.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox176.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox176.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox176.Style.Font.Name = "Century Gothic";
            this.textBox176.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox176.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox176.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox176.StyleName = "Normal.TableBody";
            this.textBox176.Value = "= Fields.Percentage";
            // This caption starts at 10.189 cm, where the description above ends (9.173 cm + 1.016
            // cm). The summary table follows at 10.94 cm.
            this.txtContactPerQuestionTotalCaption.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.09702766686677933D), Telerik.Reporting.Drawing.Unit.Cm(10.189000129699707D));
            this.txtContactPerQuestionTotalCaption.Name = "txtContactPerQuestionTotalCaption";
            this.txtContactPerQuestionTotalCaption.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(0.5080015659332275D));
            this.txtContactPerQuestionTotalCaption.Style.Font.Name = "Century Gothic";
            this.txtContactPerQuestionTotalCaption.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // The caption text comes from the resources under the key
            // "txtContactPerQuestionTotalCaption.Value".
            this.txtContactPerQuestionTotalCaption.Value = resources.GetString("txtContactPerQuestionTotalCaption.Value");
            // 5.3543 inches is 13.60 cm from the panel top, which places the channel subsection
            // below the question summary table (10.94 cm + 1.76 cm = 12.70 cm).
            this.txtContactPerChannelAnswerTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.016745248809456825D), Telerik.Reporting.Drawing.Unit.Inch(5.354345798492432D));
            this.txtContactPerChannelAnswerTitle.Name = "txtContactPerChannelAnswerTitle";
            this.txtContactPerChannelAnswerTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtContactPerChannelAnswerTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtContactPerChannelAnswerTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtContactPerChannelAnswerTitle.Style.Font.Strikeout = false;
            this.txtContactPerChannelAnswerTitle.Style.Font.Underline = false;
            this.txtContactPerChannelAnswerTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtContactPerChannelAnswerTitle.Value = "Contact per channel/answer";
            // table1 copies the question-summary layout: same column widths, row height, header
            // repeat and page breaking. It is bound to ChannelWiseAnswerSummary, whose records are
            // told apart by an IsChannel flag.
            this.table1.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ChannelWiseAnswerSummary"));
            this.table1.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(13.031196594238281D)));
            this.table1.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.8237557411193848D)));
            this.table1.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.3758327960968018D)));
            this.table1.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.8326413035392761D)));
            // Body cells textBox85, textBox88 and textBox333 fill columns 0 to 2 of the single
            // body row.
            this.table1.Body.SetCellContent(0, 0, this.textBox85);
            this.table1.Body.SetCellContent(0, 1, this.textBox88);
            this.table1.Body.SetCellContent(0, 2, this.textBox333);
            // textBox334 to textBox336 are the header cells, mapped to columns by the order of the
            // Add calls below.
            tableGroup34.ReportItem = this.textBox334;
            tableGroup35.Name = "group3";
            tableGroup35.ReportItem = this.textBox335;
            tableGroup36.Name = "group13";
            tableGroup36.ReportItem = this.textBox336;
            this.table1.ColumnGroups.Add(tableGroup34);
            this.table1.ColumnGroups.Add(tableGroup35);
            this.table1.ColumnGroups.Add(tableGroup36);
            // As in the question summary, headers repeat on each page the table spans.
            this.table1.ColumnHeadersPrintOnEveryPage = true;
            // The binding above supplies the collection at processing time, so the static
            // DataSource stays null.
            this.table1.DataSource = null;
            this.table1.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox85,
            this.textBox88,
            this.textBox333,
            this.textBox334,
            this.textBox335,
            this.textBox336});
            this.table1.KeepTogether = false;
            // table1 starts at 16.14 cm and, at 1.762 cm tall, ends near 17.90 cm, within the
            // panel's 19.70 cm height.
            this.table1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.04253293201327324D), Telerik.Reporting.Drawing.Unit.Cm(16.140037536621094D));
            this.table1.Name = "table1";
            this.table1.NoDataMessage = "";
            this.table1.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.table1.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.table1.NoDataStyle.Font.Name = "Century Gothic";
            this.table1.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.table1.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.table1.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // Same Detail to group1 nesting as the other summary table, so each channel or answer
            // record yields one body row.
            tableGroup38.Name = "group1";
            tableGroup37.ChildGroups.Add(tableGroup38);
            tableGroup37.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup37.Name = "Detail";
            this.table1.RowGroups.Add(tableGroup37);
            this.table1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.230785369873047D), Telerik.Reporting.Drawing.Unit.Cm(1.762100338935852D));
            this.table1.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.table1.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.table1.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.table1.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.table1.Style.Font.Name = "Century Gothic";
            this.table1.StyleName = "Normal.TableNormal";
            // Channel rows (IsChannel True) become bold, and the rows with IsChannel False are
            // indented by a 1 inch left padding. This is the same scheme as the question summary.
            formattingRule21.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsChannel", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule21.Style.Font.Bold = true;
            formattingRule22.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsChannel", Telerik.Reporting.FilterOperator.Equal, "False"));
            formattingRule22.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(1D);
            // Both channel rules are attached to the first column, so the bolding and the 1 inch
            // indent apply to the label cell of each row.
            this.textBox85.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule21,
            formattingRule22});
            this.textBox85.KeepTogether = false;
            this.textBox85.Name = "textBox85";
            // The label cell width equals column 0 of the table, 13.0312 cm. The height equals the
            // 0.8326 cm body row, keeping the cell and its slot the same size.
            this.textBox85.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(13.031196594238281D), Telerik.Reporting.Drawing.Unit.Cm(0.8326413035392761D));
            // The same dotted light-gray bottom rule over otherwise transparent borders, so
            // channel rows get the same row separators as the other tables.
            this.textBox85.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox85.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox85.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox85.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
        }
        #endregion
    }
}
