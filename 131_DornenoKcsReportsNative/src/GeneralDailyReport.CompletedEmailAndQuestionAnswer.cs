/*
 * Lays out three sections of a daily report in code: an email handling summary table, a
 * completed-email panel with title, divider line, description and table, and a
 * contacts-per-question/answer panel holding captions and tables. Each table is built the same
 * way: set body column widths and row height, style text boxes and give them field expressions,
 * place them into cells by row and column index, attach header boxes through column groups, then
 * add a detail row group that repeats the body row once per data record. Table groups and
 * formatting rules are locals and reach the report only by being attached to a table or text box
 * here.
 */
using System.ComponentModel;
using System.Drawing;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;

namespace Dorneno.Kcs.Reports.Native
{
    public partial class GeneralDailyReport : Telerik.Reporting.Report
    {
        #region Component Designer generated code

        /// <summary>
        /// Only sets properties on fields such as tblEmailHandlingSummary, textBox228 and
        /// panelCompletedEmail and links them together. It dereferences those fields directly, so
        /// each must already hold an instance when this runs, or a NullReferenceException stops the
        /// setup part way through.
        /// </summary>
        private void InitializeCompletedEmailAndQuestionAnswer()
        {
            #region Initialize

            // Reads resources stored for the GeneralDailyReport type. It is used below to load the
            // long description and caption texts by key, so each key string must match a resource
            // name exactly.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralDailyReport));
            // Each TableGroup created here is attached to exactly one table further down, either
            // as a column group that carries a header text box or as a row group. A group that is
            // created but never added to a table would simply have no effect.
            Telerik.Reporting.TableGroup tableGroup101 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup102 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup103 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup104 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup105 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup106 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup107 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup108 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup109 = new Telerik.Reporting.TableGroup();
            // formattingRule80 and formattingRule81 test opposite values of IsMailbox, so at most
            // one of them matches a given row; a row whose IsMailbox is neither value matches
            // neither rule and keeps the plain cell style. formattingRule81 is one shared
            // instance, so changing its style changes every summary cell it is attached to.
            Telerik.Reporting.Drawing.FormattingRule formattingRule80 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule81 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.TableGroup tableGroup110 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup111 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup112 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup113 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup114 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup115 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup116 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup117 = new Telerik.Reporting.TableGroup();
            // formattingRule82 belongs to the completed-email table and marks total rows by
            // testing IsTotal.
            Telerik.Reporting.Drawing.FormattingRule formattingRule82 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.TableGroup tableGroup120 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup121 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup122 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup123 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup124 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup125 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup126 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup127 = new Telerik.Reporting.TableGroup();
            #endregion

            #region EMail handling summary table

            // The body has a single row template 0.683 cm high, matching the height given to every
            // body text box below, and the detail group repeats it once per record.
            tblEmailHandlingSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.683000087738037)));
            // 
            // textBox228
            // 
            formattingRule80.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsMailbox", Telerik.Reporting.FilterOperator.Equal, "False"));
            // For rows that are not mailboxes this left padding of 1 cm replaces the text box's
            // own 0.1 inch padding, so those rows appear indented under their mailbox row in the
            // first column.
            formattingRule80.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Cm(1D);
            // Mailbox rows are drawn in bold. The filter value is written as the text "True", and
            // the same comparison with "False" drives the indent rule above.
            formattingRule81.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsMailbox", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule81.Style.Font.Bold = true;
            // Only this first-column cell gets both rules, so the indent appears just in the name
            // column while the bold weight of mailbox rows spreads across the whole row through
            // formattingRule81 on the other cells.
            this.textBox228.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule80,
            formattingRule81});
            this.textBox228.Name = "textBox228";
            // At 7.651 cm this is the widest summary cell. The seven cell widths add up to the
            // table width: 7.651 + 2.049 + 1.588 + 1.71 + 1.95 + 2.2 + 2.201 = 19.349 cm.
            this.textBox228.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.651000022888184D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
            this.textBox228.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox228.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox228.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            // The default border is dotted but its color is transparent, so the only visible line
            // is the solid light gray bottom border, giving each row a single separator
            // underneath. The other body cells repeat this pattern.
            this.textBox228.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox228.Style.Font.Name = "Century Gothic";
            this.textBox228.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox228.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox228.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox228.StyleName = "Normal.TableBody";
            // The expression is evaluated against each data record in turn. Its field name has to
            // follow the member name of the bound data item exactly, and the same holds for every
            // other Fields expression in this method.
            this.textBox228.Value = "= Fields.MailboxPerAnswer";
            // 
            // textBox229
            // 
            this.textBox229.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule81});
            // This cell gets only the bold rule, so non-mailbox rows keep normal padding here and
            // only the first column is indented.
            this.textBox229.Name = "textBox229";
            this.textBox229.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.0490000247955322D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
            this.textBox229.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox229.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox229.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox229.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox229.Style.Font.Name = "Century Gothic";
            this.textBox229.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox229.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox229.StyleName = "Normal.TableBody";
            this.textBox229.Value = "= Fields.HandlingTime";
            // 
            // textBox230
            // 
            this.textBox230.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule81});
            this.textBox230.Name = "textBox230";
            this.textBox230.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.5880000591278076D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
            this.textBox230.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox230.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox230.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox230.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox230.Style.Font.Name = "Century Gothic";
            this.textBox230.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox230.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox230.StyleName = "Normal.TableBody";
            this.textBox230.Value = "= Fields.OutsideStandard";
            // 
            // textBox231
            // 
            this.textBox231.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule81});
            this.textBox231.Name = "textBox231";
            this.textBox231.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.7100000381469727D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
            this.textBox231.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox231.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox231.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox231.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox231.Style.Font.Name = "Century Gothic";
            this.textBox231.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox231.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox231.StyleName = "Normal.TableBody";
            // The field name is used exactly as written here, so the string must keep this
            // spelling as long as the data member keeps it.
            this.textBox231.Value = "= Fields.WithInStardard";
            // 
            // textBox232
            // 
            this.textBox232.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule81});
            this.textBox232.Name = "textBox232";
            this.textBox232.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.9500000476837158D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
            this.textBox232.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox232.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox232.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox232.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox232.Style.Font.Name = "Century Gothic";
            this.textBox232.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox232.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox232.StyleName = "Normal.TableBody";
            this.textBox232.Value = "= Fields.TimeInInbox";
            // 
            // textBox234
            // 
            this.textBox234.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule81});
            this.textBox234.Name = "textBox234";
            this.textBox234.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.200000047683716D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
            this.textBox234.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox234.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox234.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox234.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox234.Style.Font.Name = "Century Gothic";
            this.textBox234.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox234.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox234.StyleName = "Normal.TableBody";
            this.textBox234.Value = "= Fields.TotalDuration";
            // 
            // textBox235
            // 
            this.textBox235.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule81});
            this.textBox235.Name = "textBox235";
            this.textBox235.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.2009999752044678D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
            this.textBox235.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox235.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox235.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox235.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox235.Style.Font.Name = "Century Gothic";
            this.textBox235.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox235.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox235.StyleName = "Normal.TableBody";
            this.textBox235.Value = "= Fields.ParkedTime";
            // 
            // tblEmailHandlingSummary
            // 
            this.tblEmailHandlingSummary.Body.SetCellContent(0, 0, this.textBox228);
            // The column index alone decides where a cell appears, not the order of these calls.
            // The resulting order from left to right is MailboxPerAnswer (0), TimeInInbox (1),
            // WithInStardard (2), OutsideStandard (3), HandlingTime (4), ParkedTime (5) and
            // TotalDuration (6).
            this.tblEmailHandlingSummary.Body.SetCellContent(0, 4, this.textBox229);
            this.tblEmailHandlingSummary.Body.SetCellContent(0, 3, this.textBox230);
            this.tblEmailHandlingSummary.Body.SetCellContent(0, 2, this.textBox231);
            this.tblEmailHandlingSummary.Body.SetCellContent(0, 1, this.textBox232);
            this.tblEmailHandlingSummary.Body.SetCellContent(0, 6, this.textBox234);
            this.tblEmailHandlingSummary.Body.SetCellContent(0, 5, this.textBox235);
            // Each column group holds the header text box for one column. Groups without a Name,
            // such as this one and tableGroup105, still work; the name only labels the group.
            tableGroup101.ReportItem = this.textBox237;
            tableGroup102.Name = "group3";
            tableGroup102.ReportItem = this.textBox238;
            tableGroup103.Name = "group2";
            tableGroup103.ReportItem = this.textBox239;
            tableGroup104.Name = "group";
            tableGroup104.ReportItem = this.textBox240;
            tableGroup105.ReportItem = this.textBox241;
            tableGroup106.Name = "group11";
            tableGroup106.ReportItem = this.textBox242;
            tableGroup107.Name = "group10";
            tableGroup107.ReportItem = this.textBox243;
            // Column groups are matched to body columns in the order they are added, so textBox237
            // sits above column 0 and textBox243 above column 6. Adding or removing a body column
            // therefore needs a matching change to this list.
            this.tblEmailHandlingSummary.ColumnGroups.Add(tableGroup101);
            this.tblEmailHandlingSummary.ColumnGroups.Add(tableGroup102);
            this.tblEmailHandlingSummary.ColumnGroups.Add(tableGroup103);
            this.tblEmailHandlingSummary.ColumnGroups.Add(tableGroup104);
            this.tblEmailHandlingSummary.ColumnGroups.Add(tableGroup105);
            this.tblEmailHandlingSummary.ColumnGroups.Add(tableGroup106);
            this.tblEmailHandlingSummary.ColumnGroups.Add(tableGroup107);
            // No data source is set on this table at this point.
            this.tblEmailHandlingSummary.DataSource = null;
            // Every cell and header box is also listed in the table's Items. Cell content and
            // header items belong to the table as its children, and each box appears in this list
            // once.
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
            // With KeepTogether off, a table with many rows may start on the current page and
            // continue on the next, instead of moving as a whole to a new page.
            this.tblEmailHandlingSummary.KeepTogether = false;
            // The position is measured from the top left of the table's container: 0.079 cm across
            // and 2.4 cm down.
            this.tblEmailHandlingSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.0790000036358833D), Telerik.Reporting.Drawing.Unit.Cm(2.4000000953674316D));
            this.tblEmailHandlingSummary.Name = "tblEmailHandlingSummary";
            // The no-data message is empty, so a table without records shows no text, and the
            // Firebrick, bordered, centered NoDataStyle below has nothing visible to style.
            this.tblEmailHandlingSummary.NoDataMessage = "";
            this.tblEmailHandlingSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblEmailHandlingSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblEmailHandlingSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblEmailHandlingSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblEmailHandlingSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblEmailHandlingSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // A Grouping with a null expression makes Detail the detail group, which repeats the
            // body row once per record. group1 is a child group beneath it with no grouping of its
            // own.
            tableGroup109.Name = "group1";
            tableGroup108.ChildGroups.Add(tableGroup109);
            tableGroup108.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup108.Name = "Detail";
            this.tblEmailHandlingSummary.RowGroups.Add(tableGroup108);
            // The width of 19.349 cm equals the sum of the seven cell widths above. The height of
            // 1.445 cm is the table's design-time height, which grows at render time as detail
            // rows are added.
            this.tblEmailHandlingSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.349000930786133D), Telerik.Reporting.Drawing.Unit.Cm(1.4450000524520874D));
            // The table itself repeats the cell border scheme: transparent dotted default edges
            // and a solid light gray bottom line.
            this.tblEmailHandlingSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblEmailHandlingSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblEmailHandlingSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblEmailHandlingSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblEmailHandlingSummary.Style.Font.Name = "Century Gothic";
            this.tblEmailHandlingSummary.StyleName = "Normal.TableNormal";
            #endregion

            #region Email Completed Section

            // The panel groups the title, divider line, description and table of the
            // completed-email section, so they can be moved or hidden as one unit. Locations of
            // these children are measured from the panel's top left.
            this.panelCompletedEmail.Items.AddRange(new Telerik.Reporting.ReportItemBase[] { this.txtCompletedEmailDescription, this.txtCompletedEmailTitle, this.shape38, this.tblCompletedEmail});
            // This location is given in inches while the size is in centimetres. Telerik units can
            // be mixed freely, because each Unit carries its own type.
            this.panelCompletedEmail.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.017000000923871994D), Telerik.Reporting.Drawing.Unit.Inch(4.960999965667725D));
            this.panelCompletedEmail.Name = "panelCompletedEmail";
            // The panel is 19.558 cm wide, the same width as the divider line shape38, so the line
            // runs the full width of the section.
            this.panelCompletedEmail.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Cm(4.353000164031982D));
            // The description starts at 0.979 cm, just below the divider line at 0.762 cm, and is
            // 1.016 cm high, so it ends at about 1.995 cm, above the table that starts at 2.153
            // cm.
            this.txtCompletedEmailDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23800000548362732D), Telerik.Reporting.Drawing.Unit.Cm(0.9789999723434448D));
            this.txtCompletedEmailDescription.Name = "txtCompletedEmailDescription";
            this.txtCompletedEmailDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.049999237060547D), Telerik.Reporting.Drawing.Unit.Cm(1.0160000324249268D));
            this.txtCompletedEmailDescription.Style.Font.Name = "Century Gothic";
            this.txtCompletedEmailDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // The value carries span markup with its own sizes: 13px on the outer span and 9pt on
            // the inner one, where the inner 9pt matches the item's 9-point font. The string is
            // concatenated in two pieces only to split a long literal.
            this.txtCompletedEmailDescription.Value = "<span style=\"font-size: 13px\"><span style=\"font-size: 9pt\">Email working section" +
    " description</span></span>";
            // The title sits 0.094 inch from the left and 0.083 inch from the top, and is 0.2 inch
            // high. Its text is bottom-aligned, so it rests just above the divider line.
            this.txtCompletedEmailTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09399999678134918D), Telerik.Reporting.Drawing.Unit.Inch(0.08299999684095383D));
            this.txtCompletedEmailTitle.Name = "txtCompletedEmailTitle";
            this.txtCompletedEmailTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.474999904632568D), Telerik.Reporting.Drawing.Unit.Inch(0.20000000298023224D));
            // The title uses the same RGB color as the divider line below, so the heading and its
            // rule match. The contacts section repeats this pairing.
            this.txtCompletedEmailTitle.Style.Color = System.Drawing.Color.FromArgb(176, 21, 19);
            this.txtCompletedEmailTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            // Strikeout and underline are set off explicitly, so any style inherited from
            // elsewhere cannot switch them on for this title.
            this.txtCompletedEmailTitle.Style.Font.Strikeout = false;
            this.txtCompletedEmailTitle.Style.Font.Underline = false;
            this.txtCompletedEmailTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtCompletedEmailTitle.Value = "Completed Email in duration";
            this.shape38.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951D));
            this.shape38.Name = "shape38";
            // LineDirection.EW draws a horizontal line across the shape's full width. The shape's
            // height of 0.072 inch only gives the line room and does not lengthen it.
            this.shape38.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape38.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07199999690055847D));
            this.shape38.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape38.Style.Color = System.Drawing.Color.FromArgb(176, 21, 19);
            // 
            // tblCompletedEmail
            // 
            this.tblCompletedEmail.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.EmailCompletedInDurationTableData"));
            // A binding sets the table's data source from the EmailCompletedInDurationTableData
            // field of the enclosing data item. The six body column widths add up to the table
            // width: 6.7797 + 2.8043 + 2.391 + 2.6138 + 2.3387 + 2.4228 = 19.3503 cm.
            this.tblCompletedEmail.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(6.779673099517822D)));
            this.tblCompletedEmail.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.8043324947357178D)));
            this.tblCompletedEmail.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.391000747680664D)));
            this.tblCompletedEmail.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.613832950592041D)));
            this.tblCompletedEmail.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.3386664390563965D)));
            this.tblCompletedEmail.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.42283296585083D)));
            // This single body row template is 0.683 cm high, matching the text box heights below.
            this.tblCompletedEmail.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.68300020694732666D)));
            // 
            // textBox210
            // 
            formattingRule82.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsTotal", Telerik.Reporting.FilterOperator.Equal, "True"));
            // A row whose IsTotal equals "True" is shown in bold. The rule is one shared instance,
            // attached to the mailbox, inbox, handled and deleted cells below.
            formattingRule82.Style.Font.Bold = true;
            this.textBox210.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule82});
            this.textBox210.Name = "textBox210";
            // The width of 6.7797 cm matches body column 0, so the mailbox name fills that column.
            this.textBox210.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(6.779672622680664D), Telerik.Reporting.Drawing.Unit.Cm(0.68300020694732666D));
            this.textBox210.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox210.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox210.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox210.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox210.Style.Font.Name = "Century Gothic";
            this.textBox210.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox210.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox210.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox210.StyleName = "Normal.TableBody";
            // The mailbox name is left-aligned with 0.1 inch padding, while the count cells that
            // follow are centered.
            this.textBox210.Value = "= Fields.Mailbox";
            // 
            // textBox211
            // 
            this.textBox211.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule82});
            this.textBox211.Name = "textBox211";
            this.textBox211.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.391000509262085D), Telerik.Reporting.Drawing.Unit.Cm(0.68300020694732666D));
            this.textBox211.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox211.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox211.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox211.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox211.Style.Font.Name = "Century Gothic";
            this.textBox211.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox211.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox211.StyleName = "Normal.TableBody";
            this.textBox211.Value = "= Fields.TotalInbox";
            // 
            // textBox213
            // 
            this.textBox213.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule82});
            this.textBox213.Name = "textBox213";
            this.textBox213.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.613832473754883D), Telerik.Reporting.Drawing.Unit.Cm(0.68300020694732666D));
            this.textBox213.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox213.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox213.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox213.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox213.Style.Font.Name = "Century Gothic";
            this.textBox213.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox213.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox213.StyleName = "Normal.TableBody";
            this.textBox213.Value = "= Fields.TotalHandled";
            // 
            // textBox221
            // 
            this.textBox221.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule82});
            this.textBox221.Name = "textBox221";
            this.textBox221.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.422832727432251D), Telerik.Reporting.Drawing.Unit.Cm(0.68300020694732666D));
            this.textBox221.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox221.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox221.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox221.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox221.Style.Font.Name = "Century Gothic";
            this.textBox221.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox221.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox221.StyleName = "Normal.TableBody";
            this.textBox221.Value = "= Fields.TotalDeleted";
            // 
            // textBox330
            // 
            this.textBox330.Name = "textBox330";
            // Unlike the other body cells here, this one sets no default border style and adds no
            // conditional rule, so total rows do not turn it bold. It still shows the solid light
            // gray bottom border.
            this.textBox330.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.804332733154297D), Telerik.Reporting.Drawing.Unit.Cm(0.68300014734268188D));
            this.textBox330.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox330.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox330.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox330.Style.Font.Name = "Century Gothic";
            this.textBox330.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox330.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox330.StyleName = "Normal.TableBody";
            this.textBox330.Value = "= Fields.ReceivedInboxCount";
            // 
            // tblCompletedEmail
            // 
            this.tblCompletedEmail.Body.SetCellContent(0, 0, this.textBox210);
            // Placing cells by column index gives this order: Mailbox (0), ReceivedInboxCount (1),
            // TotalInbox (2), TotalHandled (3), textBox331 (4) and TotalDeleted (5). Each cell
            // width set above matches its column's width.
            this.tblCompletedEmail.Body.SetCellContent(0, 2, this.textBox211);
            this.tblCompletedEmail.Body.SetCellContent(0, 3, this.textBox213);
            this.tblCompletedEmail.Body.SetCellContent(0, 5, this.textBox221);
            this.tblCompletedEmail.Body.SetCellContent(0, 1, this.textBox330);
            this.tblCompletedEmail.Body.SetCellContent(0, 4, this.textBox331);
            // The six header boxes are attached through column groups in the order they are added:
            // textBox216, textBox326, textBox218, textBox220, textBox337 and textBox102, from
            // column 0 to column 5.
            tableGroup110.ReportItem = this.textBox216;
            tableGroup111.Name = "group30";
            tableGroup111.ReportItem = this.textBox326;
            tableGroup112.Name = "group2";
            tableGroup112.ReportItem = this.textBox218;
            tableGroup113.Name = "group24";
            tableGroup113.ReportItem = this.textBox220;
            tableGroup114.Name = "group31";
            tableGroup114.ReportItem = this.textBox337;
            tableGroup115.Name = "group28";
            tableGroup115.ReportItem = this.textBox102;
            this.tblCompletedEmail.ColumnGroups.Add(tableGroup110);
            this.tblCompletedEmail.ColumnGroups.Add(tableGroup111);
            this.tblCompletedEmail.ColumnGroups.Add(tableGroup112);
            this.tblCompletedEmail.ColumnGroups.Add(tableGroup113);
            this.tblCompletedEmail.ColumnGroups.Add(tableGroup114);
            this.tblCompletedEmail.ColumnGroups.Add(tableGroup115);
            // Setting the data source to null here does not cancel the binding added earlier. At
            // processing time the binding evaluates its expression and supplies the data source
            // for each report data item.
            this.tblCompletedEmail.DataSource = null;
            this.tblCompletedEmail.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox210,
            this.textBox211,
            this.textBox213,
            this.textBox221,
            this.textBox330,
            this.textBox216,
            this.textBox326,
            this.textBox218,
            this.textBox220,
            this.textBox102,
            this.textBox337,
            this.textBox331});
            this.tblCompletedEmail.KeepTogether = false;
            // The table starts 2.153 cm down inside the panel, below the description that ends
            // near 1.995 cm. With its design height of 1.445 cm it reaches about 3.598 cm, inside
            // the panel's 4.353 cm height.
            this.tblCompletedEmail.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.08699999749660492D), Telerik.Reporting.Drawing.Unit.Cm(2.1530001163482666D));
            this.tblCompletedEmail.Name = "tblCompletedEmail";
            this.tblCompletedEmail.NoDataMessage = "";
            this.tblCompletedEmail.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblCompletedEmail.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblCompletedEmail.NoDataStyle.Font.Name = "Century Gothic";
            this.tblCompletedEmail.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblCompletedEmail.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblCompletedEmail.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // As in the summary table, Detail carries a null grouping and so renders one body row
            // per record, with a child group named group1 beneath it.
            tableGroup117.Name = "group1";
            tableGroup116.ChildGroups.Add(tableGroup117);
            tableGroup116.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup116.Name = "Detail";
            this.tblCompletedEmail.RowGroups.Add(tableGroup116);
            // The width of 19.3503 cm is exactly the sum of the six body column widths, so
            // widening one column without narrowing another also changes the table's overall
            // width.
            this.tblCompletedEmail.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.350337982177734D), Telerik.Reporting.Drawing.Unit.Cm(1.4450002908706665D));
            this.tblCompletedEmail.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblCompletedEmail.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblCompletedEmail.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblCompletedEmail.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblCompletedEmail.Style.Font.Name = "Century Gothic";
            this.tblCompletedEmail.StyleName = "Normal.TableNormal";
            #endregion

            #region Contacts per question/answer section

            // The panel collects every item of the contacts section: the section heading, divider
            // lines, captions and the per-question, per-answer, question-wise summary and
            // per-channel tables. Child locations inside it are measured from its top left.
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
            this.txtQuestionWiseAnswerSummaryDescription,
            this.shape22,
            this.tblQuestionWiseAnswerSummary,
            this.txtContactPerQuestionTotalCaption,
            this.txtContactPerChannelAnswerTitle,
            this.shape37,
            this.txtContactPerChannelAnswerDescription,
            this.table1,
            this.txtTotalChannelContactAnswer});
            // The panel's top sits 49.709 inches down from the top of its container, which is
            // about 126.26 cm.
            this.panelContactsPerQuestionAnswer.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(49.70899963378906D));
            this.panelContactsPerQuestionAnswer.Name = "panelContactsPerQuestionAnswer";
            // At 19.635 cm wide and 19.2 cm high the panel reserves room for several stacked
            // tables. Tables that grow with their rows can push later items down.
            this.panelContactsPerQuestionAnswer.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.635000228881836D), Telerik.Reporting.Drawing.Unit.Cm(19.200000762939453D));
            // 
            // txtContactsPerQuestionAnswerDescription
            // 
            this.txtContactsPerQuestionAnswerDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23800000548362732D), Telerik.Reporting.Drawing.Unit.Cm(0.9789999723434448D));
            this.txtContactsPerQuestionAnswerDescription.Name = "txtContactsPerQuestionAnswerDescription";
            this.txtContactsPerQuestionAnswerDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.049999237060547D), Telerik.Reporting.Drawing.Unit.Cm(1.0160000324249268D));
            this.txtContactsPerQuestionAnswerDescription.Style.Font.Name = "Century Gothic";
            this.txtContactsPerQuestionAnswerDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // The description text is loaded from resources under the key
            // "txtContactsPerQuestionAnswerDescription.Value", rather than being written inline
            // like the completed-email description.
            this.txtContactsPerQuestionAnswerDescription.Value = resources.GetString("txtContactsPerQuestionAnswerDescription.Value");
            // 
            // txtContactsPerQuestionAnswerTitle
            // 
            this.txtContactsPerQuestionAnswerTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09399999678134918D), Telerik.Reporting.Drawing.Unit.Inch(0.08299999684095383D));
            this.txtContactsPerQuestionAnswerTitle.Name = "txtContactsPerQuestionAnswerTitle";
            this.txtContactsPerQuestionAnswerTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.474999904632568D), Telerik.Reporting.Drawing.Unit.Inch(0.20000000298023224D));
            this.txtContactsPerQuestionAnswerTitle.Style.Color = System.Drawing.Color.FromArgb(176, 21, 19);
            this.txtContactsPerQuestionAnswerTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtContactsPerQuestionAnswerTitle.Style.Font.Strikeout = false;
            this.txtContactsPerQuestionAnswerTitle.Style.Font.Underline = false;
            this.txtContactsPerQuestionAnswerTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            // Title, divider line and description use the same offsets as the completed-email
            // section (0.083 inch, 0.762 cm and 0.979 cm), so the two sections line up alike.
            this.txtContactsPerQuestionAnswerTitle.Value = "Contacts per question/answer";
            // 
            // shape6
            // 
            this.shape6.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951D));
            this.shape6.Name = "shape6";
            this.shape6.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape6.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07199999690055847D));
            this.shape6.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape6.Style.Color = System.Drawing.Color.FromArgb(176, 21, 19);
            // 
            // txtContactsPerQuestionTitle
            // 
            this.txtContactsPerQuestionTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23800000548362732D), Telerik.Reporting.Drawing.Unit.Cm(2.7939999103546143D));
            this.txtContactsPerQuestionTitle.Name = "txtContactsPerQuestionTitle";
            this.txtContactsPerQuestionTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.049999237060547D), Telerik.Reporting.Drawing.Unit.Cm(0.5080000162124634D));
            this.txtContactsPerQuestionTitle.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.txtContactsPerQuestionTitle.Style.Font.Name = "Century Gothic";
            this.txtContactsPerQuestionTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            this.txtContactsPerQuestionTitle.Value = "Contact history per question";
            // 
            // txtContactsPerAnswerTitle
            // 
            this.txtContactsPerAnswerTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23800000548362732D), Telerik.Reporting.Drawing.Unit.Cm(5.5879998207092285D));
            // The answer subtitle starts at 5.588 cm. That leaves about 0.703 cm of space after
            // the question table's design bottom at 3.44 + 1.445 = 4.885 cm.
            this.txtContactsPerAnswerTitle.Name = "txtContactsPerAnswerTitle";
            this.txtContactsPerAnswerTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.049999237060547D), Telerik.Reporting.Drawing.Unit.Cm(0.5080000162124634D));
            this.txtContactsPerAnswerTitle.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.txtContactsPerAnswerTitle.Style.Font.Name = "Century Gothic";
            this.txtContactsPerAnswerTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            this.txtContactsPerAnswerTitle.Value = "Contact history per answer";
            // 
            // tblContactsPerAnswer
            // 
            this.tblContactsPerAnswer.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerAnswers"));
            // The data source is bound to the ContactsPerAnswers field. The three column widths
            // add up to the table width: 12.709 + 2.866 + 3.432 = 19.007 cm.
            this.tblContactsPerAnswer.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(12.708999633789062D)));
            this.tblContactsPerAnswer.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.866000175476074D)));
            this.tblContactsPerAnswer.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.431999683380127D)));
            this.tblContactsPerAnswer.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6830000877380371D)));
            // The cells run left to right as Topic, Total and Percentage, in columns 0, 1 and 2.
            this.tblContactsPerAnswer.Body.SetCellContent(0, 0, this.textBox39);
            this.tblContactsPerAnswer.Body.SetCellContent(0, 1, this.textBox40);
            this.tblContactsPerAnswer.Body.SetCellContent(0, 2, this.textBox41);
            // The header boxes textBox42, textBox43 and textBox44 head columns 0, 1 and 2, in the
            // order their groups are added.
            tableGroup120.ReportItem = this.textBox42;
            tableGroup121.ReportItem = this.textBox43;
            tableGroup122.Name = "group3";
            tableGroup122.ReportItem = this.textBox44;
            this.tblContactsPerAnswer.ColumnGroups.Add(tableGroup120);
            this.tblContactsPerAnswer.ColumnGroups.Add(tableGroup121);
            this.tblContactsPerAnswer.ColumnGroups.Add(tableGroup122);
            this.tblContactsPerAnswer.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox39,
            this.textBox40,
            this.textBox41,
            this.textBox42,
            this.textBox43,
            this.textBox44});
            // The table starts 6.35 cm down, 0.254 cm below the bottom of the answer subtitle
            // (5.588 + 0.508 = 6.096 cm).
            this.tblContactsPerAnswer.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.26499998569488525D), Telerik.Reporting.Drawing.Unit.Cm(6.349999904632568D));
            this.tblContactsPerAnswer.Name = "tblContactsPerAnswer";
            this.tblContactsPerAnswer.NoDataMessage = "";
            this.tblContactsPerAnswer.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblContactsPerAnswer.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblContactsPerAnswer.NoDataStyle.Font.Name = "Century Gothic";
            this.tblContactsPerAnswer.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblContactsPerAnswer.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblContactsPerAnswer.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // This detail group has no child group, unlike the two email tables, and still renders
            // one row per record.
            tableGroup123.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup123.Name = "Detail";
            this.tblContactsPerAnswer.RowGroups.Add(tableGroup123);
            // The width of 19.007 cm matches the sum of the three columns. At 1.445 cm the height
            // is the same design height as the other tables.
            this.tblContactsPerAnswer.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.006999969482422D), Telerik.Reporting.Drawing.Unit.Cm(1.4450000524520874D));
            this.tblContactsPerAnswer.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblContactsPerAnswer.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblContactsPerAnswer.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblContactsPerAnswer.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblContactsPerAnswer.Style.Font.Name = "Century Gothic";
            this.tblContactsPerAnswer.StyleName = "Normal.TableNormal";
            // 
            // textBox39
            // 
            this.textBox39.KeepTogether = false;
            // With KeepTogether off, this cell's content may be split at a page break rather than
            // being moved whole to the next page.
            this.textBox39.Name = "textBox39";
            this.textBox39.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(12.708999633789062D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
            this.textBox39.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox39.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox39.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox39.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox39.Style.Font.Name = "Century Gothic";
            this.textBox39.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox39.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox39.StyleName = "Normal.TableBody";
            // The topic text is left-aligned in the wide 12.709 cm column, while the count and the
            // percentage in the next two columns are centered.
            this.textBox39.Value = "= Fields.Topic";
            // 
            // textBox40
            // 
            this.textBox40.KeepTogether = false;
            this.textBox40.Name = "textBox40";
            this.textBox40.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.865999937057495D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
            this.textBox40.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox40.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox40.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox40.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox40.Style.Font.Name = "Century Gothic";
            this.textBox40.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox40.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox40.StyleName = "Normal.TableBody";
            this.textBox40.Value = "= Fields.Total";
            // 
            // textBox41
            // 
            this.textBox41.Format = "{0:0.00}";
            // The format string always shows two decimal places: a value of 12.5 renders as
            // "12.50" and 3 renders as "3.00". The format only applies to numeric values.
            this.textBox41.KeepTogether = false;
            this.textBox41.Name = "textBox41";
            this.textBox41.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.431999921798706D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
            this.textBox41.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox41.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox41.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox41.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox41.Style.Font.Name = "Century Gothic";
            this.textBox41.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox41.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox41.StyleName = "Normal.TableBody";
            this.textBox41.Value = "= Fields.Percentage";
            // 
            // txtContactPerTopicTotalCaption
            // 
            this.txtContactPerTopicTotalCaption.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23800000548362732D), Telerik.Reporting.Drawing.Unit.Cm(2.0320000648498535D));
            // The total caption sits at 2.032 cm, between the section description (ending near
            // 1.995 cm) and the question subtitle at 2.794 cm. Its text comes from resources.
            this.txtContactPerTopicTotalCaption.Name = "txtContactPerTopicTotalCaption";
            this.txtContactPerTopicTotalCaption.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.049999237060547D), Telerik.Reporting.Drawing.Unit.Cm(0.5080000162124634D));
            this.txtContactPerTopicTotalCaption.Style.Font.Name = "Century Gothic";
            this.txtContactPerTopicTotalCaption.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // The caption text is loaded by the key "txtContactPerTopicTotalCaption.Value", so
            // that key must exist among the report's resources.
            this.txtContactPerTopicTotalCaption.Value = resources.GetString("txtContactPerTopicTotalCaption.Value");
            // 
            // tblContactsPerQuestion
            // 
            this.tblContactsPerQuestion.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerQuestions"));
            // This table uses the same three column widths as the per-answer table, 12.709, 2.866
            // and 3.432 cm, so the two tables line up column for column. Its data comes from the
            // ContactsPerQuestions field.
            this.tblContactsPerQuestion.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(12.708999633789062D)));
            this.tblContactsPerQuestion.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.866000175476074D)));
            this.tblContactsPerQuestion.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.431999683380127D)));
            this.tblContactsPerQuestion.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6830000877380371D)));
            // The body cells are textBox38, textBox45 and textBox46, in columns 0 to 2, with
            // headers textBox56 to textBox58 added below in the same order.
            this.tblContactsPerQuestion.Body.SetCellContent(0, 0, this.textBox38);
            this.tblContactsPerQuestion.Body.SetCellContent(0, 1, this.textBox45);
            this.tblContactsPerQuestion.Body.SetCellContent(0, 2, this.textBox46);
            tableGroup124.ReportItem = this.textBox56;
            tableGroup125.ReportItem = this.textBox57;
            tableGroup126.Name = "group3";
            tableGroup126.ReportItem = this.textBox58;
            this.tblContactsPerQuestion.ColumnGroups.Add(tableGroup124);
            this.tblContactsPerQuestion.ColumnGroups.Add(tableGroup125);
            this.tblContactsPerQuestion.ColumnGroups.Add(tableGroup126);
            this.tblContactsPerQuestion.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox38,
            this.textBox45,
            this.textBox46,
            this.textBox56,
            this.textBox57,
            this.textBox58});
            // The table starts at 3.44 cm, 0.138 cm below the question subtitle, which ends at
            // 2.794 + 0.508 = 3.302 cm.
            this.tblContactsPerQuestion.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.26499998569488525D), Telerik.Reporting.Drawing.Unit.Cm(3.440000057220459D));
            this.tblContactsPerQuestion.Name = "tblContactsPerQuestion";
            this.tblContactsPerQuestion.NoDataMessage = "";
            this.tblContactsPerQuestion.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblContactsPerQuestion.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblContactsPerQuestion.NoDataStyle.Font.Name = "Century Gothic";
            this.tblContactsPerQuestion.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblContactsPerQuestion.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblContactsPerQuestion.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // Like the per-answer table, this table has a single detail group with a null grouping
            // and no child group.
            tableGroup127.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup127.Name = "Detail";
            this.tblContactsPerQuestion.RowGroups.Add(tableGroup127);
            this.tblContactsPerQuestion.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.006999969482422D), Telerik.Reporting.Drawing.Unit.Cm(1.4450000524520874D));
            this.tblContactsPerQuestion.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblContactsPerQuestion.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblContactsPerQuestion.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblContactsPerQuestion.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblContactsPerQuestion.Style.Font.Name = "Century Gothic";
            this.tblContactsPerQuestion.StyleName = "Normal.TableNormal";
            // 
            // textBox38
            // 
            this.textBox38.KeepTogether = false;
            // The first per-question cell mirrors textBox39 of the per-answer table: KeepTogether
            // off and the same 12.709 by 0.683 cm size.
            this.textBox38.Name = "textBox38";
            this.textBox38.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(12.708999633789062D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
            // As with the other body cells, the solid light gray bottom border gives each row its
            // separator line.
            this.textBox38.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            #endregion
        }

        #endregion
    }
}
