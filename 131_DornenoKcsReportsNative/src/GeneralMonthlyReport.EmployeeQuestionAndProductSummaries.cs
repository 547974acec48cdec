/*
 * Lays out three summary tables of a Telerik report, each bound by expression to a collection on
 * the report's data item: EmployeeSummary, ProductWiseEmployeeSummary and
 * QuestionWiseEmployeeSummary. Each table gets eight body columns, one body row that repeats per
 * data item, eight header cells held by column groups, and a detail row group. The method also
 * places a title, two description text boxes and a horizontal line so that the boxes stack edge to
 * edge on a centimetre grid. It sets properties on instance fields that must already hold objects.
 * It creates only the table groups and one formatting rule itself.
 */
namespace Dorneno.Kcs.Reports.Native {
    
    
    /// <summary>
    /// Summary description for GeneralMonthlyReport.
    /// </summary>
    public partial class GeneralMonthlyReport : Telerik.Reporting.Report {
        /// <summary>
        /// Configures the employee, question-wise and product-wise blocks. Every `this.` member it
        /// touches is dereferenced without a null check, so each text box, table and shape must be
        /// instantiated before this runs, or the first property set throws NullReferenceException.
        /// The local groups and the rule do not outlive the call except through the table
        /// collections they are added to.
        /// </summary>
        private void InitializeEmployeeQuestionAndProductSummaries() {
            // group1 through group81 become the eight column header groups of tblEmployeeSummary.
            // group91 is its detail row group and group101 is nested inside it. The numbering does
            // not follow column order, so read the ColumnGroups.Add calls to see which header sits
            // over which column.
            Telerik.Reporting.TableGroup group1 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group22 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group32 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group42 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group52 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group62 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group71 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group81 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group91 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group101 = new Telerik.Reporting.TableGroup();
            // A single rule instance is created here and attached to all eight body cells of
            // tblEmployeeSummary. Changing its filter or style therefore changes every column of
            // that table at once.
            Telerik.Reporting.Drawing.FormattingRule formattingRule5 = new Telerik.Reporting.Drawing.FormattingRule();
            // group through group8 are the column headers of tblQuestionWiseEmployeeSummary, with
            // group9 and group10 as its row groups. group11 through group18 are the headers of
            // tblProductWiseEmployeeSummary, with group19 and group20 as its row groups. Each
            // table needs its own TableGroup objects, which is why three parallel sets are
            // declared.
            Telerik.Reporting.TableGroup group = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group2 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group3 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group4 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group5 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group6 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group7 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group8 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group9 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group10 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group11 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group12 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group13 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group14 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group15 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group16 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group17 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group18 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group19 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group20 = new Telerik.Reporting.TableGroup();
            // Only the text of the employee title is set here; its position and size are not
            // assigned in this method.
            this.txtEmployeeSummaryTitle.Value = "Front office employee\'s summary";
            // The description starts at y = 0.9999 cm and is 1.016 cm tall, so its bottom edge
            // lands at about 2.016 cm. That is where tblEmployeeSummary begins, placing the table
            // directly under the text. Moving or resizing this box without moving the table leaves
            // a gap or an overlap.
            this.txtEmployeeSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(0.9999130964279175D));
            this.txtEmployeeSummaryDescription.Name = "txtEmployeeSummaryDescription";
            this.txtEmployeeSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtEmployeeSummaryDescription.Style.Font.Name = "Century Gothic";
            this.txtEmployeeSummaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // The description value is fixed literal text rather than an expression, so it does
            // not change with the bound data.
            this.txtEmployeeSummaryDescription.Value = "Front office employee\'s summary description";
            // 
            // tblEmployeeSummary
            // 
            this.tblEmployeeSummary.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.EmployeeSummary"));
            // The eight column widths add up to 19.597 cm (2.546 + 2.201 + 2.518 + 2.756 + 2.514 +
            // 2.107 + 2.292 + 2.663). That equals the table width set further down, so a width
            // changed here must be matched there and in the cell's own Size.
            this.tblEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.5460264682769775D)));
            this.tblEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.200655460357666D)));
            this.tblEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.5181539058685303D)));
            this.tblEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.756279945373535D)));
            this.tblEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.5138230323791504D)));
            this.tblEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.1072208881378174D)));
            this.tblEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.2924304008483887D)));
            this.tblEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.6628470420837402D)));
            // The single body row is the template that repeats for each data item. Its 0.6826 cm
            // height is also the height given to every body cell text box.
            this.tblEmployeeSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826257705688477D)));
            // Cells are placed by (row, column), so the call order does not matter. Reading by
            // column gives: EmployeeName, TotalPhoneSession, TotalHandledPhoneSession,
            // TotalTransferredPhoneSession, AveragePhoneSession, TotalEmailSession,
            // AverageEmailSession, TotalCallbackNoteCreated.
            this.tblEmployeeSummary.Body.SetCellContent(0, 0, this.textBox109);
            this.tblEmployeeSummary.Body.SetCellContent(0, 4, this.textBox110);
            this.tblEmployeeSummary.Body.SetCellContent(0, 3, this.textBox111);
            this.tblEmployeeSummary.Body.SetCellContent(0, 2, this.textBox112);
            this.tblEmployeeSummary.Body.SetCellContent(0, 1, this.textBox113);
            this.tblEmployeeSummary.Body.SetCellContent(0, 7, this.textBox114);
            this.tblEmployeeSummary.Body.SetCellContent(0, 6, this.textBox115);
            this.tblEmployeeSummary.Body.SetCellContent(0, 5, this.textBox116);
            // Each column group carries one header text box (textBox117 to textBox124). Only some
            // groups are given a Name; group1 and group52 keep none.
            group1.ReportItem = this.textBox117;
            group22.Name = "group3";
            group22.ReportItem = this.textBox118;
            group32.Name = "group2";
            group32.ReportItem = this.textBox119;
            group42.Name = "group";
            group42.ReportItem = this.textBox120;
            group52.ReportItem = this.textBox121;
            group62.Name = "group11";
            group62.ReportItem = this.textBox122;
            group71.Name = "group10";
            group71.ReportItem = this.textBox123;
            group81.Name = "group9";
            group81.ReportItem = this.textBox124;
            // The order of these Add calls sets the left-to-right header order, which must line up
            // with the eight body columns. The first group added heads column 0, the second heads
            // column 1, and so on up to column 7.
            this.tblEmployeeSummary.ColumnGroups.Add(group1);
            this.tblEmployeeSummary.ColumnGroups.Add(group22);
            this.tblEmployeeSummary.ColumnGroups.Add(group32);
            this.tblEmployeeSummary.ColumnGroups.Add(group42);
            this.tblEmployeeSummary.ColumnGroups.Add(group52);
            this.tblEmployeeSummary.ColumnGroups.Add(group62);
            this.tblEmployeeSummary.ColumnGroups.Add(group71);
            this.tblEmployeeSummary.ColumnGroups.Add(group81);
            // A null design-time source is fine because the Binding above supplies the real
            // collection when the report is processed.
            this.tblEmployeeSummary.DataSource = null;
            // All sixteen text boxes are registered as children of the table: the eight body cells
            // first, then the eight headers. A text box placed in a cell or used as a group
            // ReportItem is also listed here.
            this.tblEmployeeSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                        this.textBox109,
                        this.textBox110,
                        this.textBox111,
                        this.textBox112,
                        this.textBox113,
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
                        this.textBox124});
            // With KeepTogether off the table may start on one page and continue on the next,
            // instead of being pushed whole onto a new page.
            this.tblEmployeeSummary.KeepTogether = false;
            // The vertical offset of about 2.0161 cm is the description's 0.9999 cm top plus its
            // 1.016 cm height. The table therefore starts where the description ends.
            this.tblEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(2.0161170959472656D));
            this.tblEmployeeSummary.Name = "tblEmployeeSummary";
            // The NoDataStyle settings below control how the table's no-data message is drawn when
            // the bound collection yields no rows: a solid border, 11 pt Century Gothic text,
            // centred both ways.
            this.tblEmployeeSummary.NoDataMessage = "";
            this.tblEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblEmployeeSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // group91 is the table's only top-level row group, with group101 nested as its child.
            // The body row is produced under this pair.
            group101.Name = "group1";
            group91.ChildGroups.Add(group101);
            // A Grouping with a null expression makes group91 a detail group, so every data item
            // forms its own group and gets its own body row instead of items being merged by a
            // key.
            group91.Groupings.Add(new Telerik.Reporting.Grouping(null));
            group91.Name = "Detail";
            this.tblEmployeeSummary.RowGroups.Add(group91);
            // The width of 19.597 cm is the sum of the column widths. The height of 1.4446 cm is
            // the 0.6826 cm body row plus about 0.762 cm for the header row.
            this.tblEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.597436904907227D), Telerik.Reporting.Drawing.Unit.Cm(1.4446263313293457D));
            // Only the bottom border is drawn, in light gray and solid. The other sides keep a
            // transparent colour and the None style, so the table shows a single underline.
            this.tblEmployeeSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblEmployeeSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblEmployeeSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblEmployeeSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblEmployeeSummary.Style.Font.Name = "Century Gothic";
            // The named style Normal.TableNormal applies to the table, while the body cells use
            // Normal.TableBody. Properties set directly on an item here take effect alongside
            // those named styles.
            this.tblEmployeeSummary.StyleName = "Normal.TableNormal";

            // Rows whose IsTotal field compares equal to the filter value "True" match the rule
            // and are drawn bold. All other rows keep the normal weight, which sets total rows
            // apart from employee rows in every column.
            formattingRule5.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsTotal", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule5.Style.Font.Bold = true;
            // The rule is attached by reference, and textBox110 to textBox116 attach the same
            // instance. Every cell of a total row is therefore bold, not just the name cell.
            this.textBox109.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule5});
            this.textBox109.Name = "textBox109";
            // The width of 2.546 cm matches column 0. Each cell box here is sized to the width of
            // the column it is placed in (textBox110 matches column 4 at 2.514 cm, and so on), so
            // keep the two in step when editing.
            this.textBox109.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5460257530212402D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox109.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox109.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox109.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox109.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox109.Style.Font.Name = "Century Gothic";
            // The left padding of 0.1 in keeps the left-aligned name away from the cell edge. The
            // numeric columns are centred and do not set this padding.
            this.textBox109.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox109.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox109.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox109.StyleName = "Normal.TableBody";
            // Column 0 shows the employee name for ordinary rows. On a total row it is the bolded
            // cell that labels the total.
            this.textBox109.Value = "= Fields.EmployeeName";
            // textBox110 sits in column 4 even though it is configured second. Its 2.514 cm width
            // matches that column rather than column 1.
            this.textBox110.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule5});
            this.textBox110.Name = "textBox110";
            this.textBox110.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5138235092163086D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox110.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox110.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox110.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox110.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox110.Style.Font.Name = "Century Gothic";
            this.textBox110.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox110.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox110.StyleName = "Normal.TableBody";
            // The average is shown as the raw field value, with no Format string, so its decimal
            // places depend on how the value arrives.
            this.textBox110.Value = "= Fields.AveragePhoneSession";
            this.textBox111.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule5});
            this.textBox111.Name = "textBox111";
            this.textBox111.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.756279706954956D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox111.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox111.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox111.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox111.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox111.Style.Font.Name = "Century Gothic";
            this.textBox111.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox111.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox111.StyleName = "Normal.TableBody";
            // This sits in column 3, between the handled and average phone-session columns.
            this.textBox111.Value = "= Fields.TotalTransferredPhoneSession";
            this.textBox112.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule5});
            this.textBox112.Name = "textBox112";
            this.textBox112.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5181548595428467D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox112.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox112.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox112.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox112.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox112.Style.Font.Name = "Century Gothic";
            this.textBox112.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox112.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox112.StyleName = "Normal.TableBody";
            // This sits in column 2, directly after the total phone sessions in column 1.
            this.textBox112.Value = "= Fields.TotalHandledPhoneSession";
            this.textBox113.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule5});
            this.textBox113.Name = "textBox113";
            this.textBox113.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.200655221939087D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox113.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox113.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox113.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox113.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox113.Style.Font.Name = "Century Gothic";
            this.textBox113.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox113.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox113.StyleName = "Normal.TableBody";
            // This is column 1, the first numeric column after the name.
            this.textBox113.Value = "= Fields.TotalPhoneSession";
            this.textBox114.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule5});
            this.textBox114.Name = "textBox114";
            this.textBox114.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.6628475189208984D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox114.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox114.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox114.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox114.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox114.Style.Font.Name = "Century Gothic";
            this.textBox114.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox114.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox114.StyleName = "Normal.TableBody";
            // This is column 7, the rightmost column of the employee table.
            this.textBox114.Value = "= Fields.TotalCallbackNoteCreated";
            this.textBox115.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule5});
            this.textBox115.Name = "textBox115";
            this.textBox115.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.2924306392669678D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox115.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox115.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox115.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox115.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox115.Style.Font.Name = "Century Gothic";
            this.textBox115.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox115.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox115.StyleName = "Normal.TableBody";
            // This is column 6, next to the email total in column 5.
            this.textBox115.Value = "= Fields.AverageEmailSession";
            this.textBox116.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule5});
            this.textBox116.Name = "textBox116";
            this.textBox116.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1072213649749756D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox116.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox116.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox116.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox116.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox116.Style.Font.Name = "Century Gothic";
            this.textBox116.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox116.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox116.StyleName = "Normal.TableBody";
            // This is column 5, where the email columns begin after the four phone-session
            // columns.
            this.textBox116.Value = "= Fields.TotalEmailSession";
            // 
            // tblQuestionWiseEmployeeSummary
            // 
            this.tblQuestionWiseEmployeeSummary.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.QuestionWiseEmployeeSummary"));
            // The widths sum to 19.901 cm (3.098 + 4.204 + 1.656 + 2.245 + 2.152 + 2.426 + 2.137 +
            // 1.982), matching the table width set below. The 4.204 cm second column is the
            // widest, giving room for the topic name.
            this.tblQuestionWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.0981154441833496D)));
            this.tblQuestionWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.203926086425781D)));
            this.tblQuestionWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.6560419797897339D)));
            this.tblQuestionWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.245439052581787D)));
            this.tblQuestionWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.152412176132202D)));
            this.tblQuestionWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.4256038665771484D)));
            this.tblQuestionWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.1371681690216064D)));
            this.tblQuestionWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.9824984073638916D)));
            this.tblQuestionWiseEmployeeSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D)));
            // By column: Name, TopicName, Total, DirectHandling, Transfer, CallbackNote,
            // PercentageDirectHandling, AverageCallDuration. textBox156 is numbered out of
            // sequence but is placed in column 2.
            this.tblQuestionWiseEmployeeSummary.Body.SetCellContent(0, 0, this.textBox141);
            this.tblQuestionWiseEmployeeSummary.Body.SetCellContent(0, 5, this.textBox142);
            this.tblQuestionWiseEmployeeSummary.Body.SetCellContent(0, 4, this.textBox143);
            this.tblQuestionWiseEmployeeSummary.Body.SetCellContent(0, 3, this.textBox144);
            this.tblQuestionWiseEmployeeSummary.Body.SetCellContent(0, 1, this.textBox145);
            this.tblQuestionWiseEmployeeSummary.Body.SetCellContent(0, 7, this.textBox146);
            this.tblQuestionWiseEmployeeSummary.Body.SetCellContent(0, 6, this.textBox147);
            this.tblQuestionWiseEmployeeSummary.Body.SetCellContent(0, 2, this.textBox156);
            // The header order follows the ColumnGroups.Add order below. textBox157 (group3) is
            // added third, so it heads column 2 above Total, despite its higher number.
            group.ReportItem = this.textBox148;
            group2.Name = "group3";
            group2.ReportItem = this.textBox149;
            group3.Name = "group12";
            group3.ReportItem = this.textBox157;
            group4.Name = "group2";
            group4.ReportItem = this.textBox150;
            group5.Name = "group";
            group5.ReportItem = this.textBox151;
            group6.ReportItem = this.textBox152;
            group7.Name = "group11";
            group7.ReportItem = this.textBox153;
            group8.Name = "group10";
            group8.ReportItem = this.textBox154;
            this.tblQuestionWiseEmployeeSummary.ColumnGroups.Add(group);
            this.tblQuestionWiseEmployeeSummary.ColumnGroups.Add(group2);
            this.tblQuestionWiseEmployeeSummary.ColumnGroups.Add(group3);
            this.tblQuestionWiseEmployeeSummary.ColumnGroups.Add(group4);
            this.tblQuestionWiseEmployeeSummary.ColumnGroups.Add(group5);
            this.tblQuestionWiseEmployeeSummary.ColumnGroups.Add(group6);
            this.tblQuestionWiseEmployeeSummary.ColumnGroups.Add(group7);
            this.tblQuestionWiseEmployeeSummary.ColumnGroups.Add(group8);
            // Header rows repeat at the top of each page the table spans. This matters because
            // KeepTogether is off and the table can break across pages. The employee table does
            // not set this.
            this.tblQuestionWiseEmployeeSummary.ColumnHeadersPrintOnEveryPage = true;
            this.tblQuestionWiseEmployeeSummary.DataSource = null;
            // All sixteen text boxes are registered as table items, the eight body cells followed
            // by the eight headers.
            this.tblQuestionWiseEmployeeSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                        this.textBox141,
                        this.textBox142,
                        this.textBox143,
                        this.textBox144,
                        this.textBox145,
                        this.textBox146,
                        this.textBox147,
                        this.textBox156,
                        this.textBox148,
                        this.textBox149,
                        this.textBox157,
                        this.textBox150,
                        this.textBox151,
                        this.textBox152,
                        this.textBox153,
                        this.textBox154});
            this.tblQuestionWiseEmployeeSummary.KeepTogether = false;
            // The table's y of 10.16 cm equals the question description's 9.144 cm top plus its
            // 1.016 cm height, so the table begins right under that text.
            this.tblQuestionWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.02645833231508732D), Telerik.Reporting.Drawing.Unit.Cm(10.15999984741211D));
            this.tblQuestionWiseEmployeeSummary.Name = "tblQuestionWiseEmployeeSummary";
            this.tblQuestionWiseEmployeeSummary.NoDataMessage = "";
            this.tblQuestionWiseEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblQuestionWiseEmployeeSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblQuestionWiseEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblQuestionWiseEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblQuestionWiseEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblQuestionWiseEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // The row groups mirror the employee table: a "Detail" group with a null grouping (one
            // row per item) holding a nested child group.
            group10.Name = "group1";
            group9.ChildGroups.Add(group10);
            group9.Groupings.Add(new Telerik.Reporting.Grouping(null));
            group9.Name = "Detail";
            this.tblQuestionWiseEmployeeSummary.RowGroups.Add(group9);
            // The width of 19.901 cm equals the column sum, and the height again holds one 0.6826
            // cm body row plus the header row.
            this.tblQuestionWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.90120506286621D), Telerik.Reporting.Drawing.Unit.Cm(1.4446263313293457D));
            this.tblQuestionWiseEmployeeSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblQuestionWiseEmployeeSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblQuestionWiseEmployeeSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblQuestionWiseEmployeeSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblQuestionWiseEmployeeSummary.Style.Font.Name = "Century Gothic";
            this.tblQuestionWiseEmployeeSummary.StyleName = "Normal.TableNormal";
            // No conditional formatting is attached to any body cell of this table, so total rows,
            // if present, are not bolded here as they are in the employee table.
            this.textBox141.Name = "textBox141";
            this.textBox141.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.0981156826019287D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox141.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox141.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox141.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox141.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox141.Style.Font.Name = "Century Gothic";
            this.textBox141.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox141.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox141.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox141.StyleName = "Normal.TableBody";
            // Column 0 uses the element's Name field and is left-aligned with 0.1 in padding, like
            // the first column of the other tables.
            this.textBox141.Value = "= Fields.Name";
            this.textBox142.Name = "textBox142";
            this.textBox142.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.4256036281585693D), Telerik.Reporting.Drawing.Unit.Cm(0.6826257109642029D));
            this.textBox142.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox142.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox142.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox142.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox142.Style.Font.Name = "Century Gothic";
            this.textBox142.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox142.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox142.StyleName = "Normal.TableBody";
            // CallbackNote sits in column 5.
            this.textBox142.Value = "= Fields.CallbackNote";
            this.textBox143.Name = "textBox143";
            this.textBox143.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1524124145507812D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox143.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox143.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox143.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox143.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox143.Style.Font.Name = "Century Gothic";
            this.textBox143.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox143.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox143.StyleName = "Normal.TableBody";
            // Transfer sits in column 4, after DirectHandling in column 3.
            this.textBox143.Value = "= Fields.Transfer";
            this.textBox144.Name = "textBox144";
            this.textBox144.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.245438575744629D), Telerik.Reporting.Drawing.Unit.Cm(0.6826257109642029D));
            this.textBox144.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox144.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox144.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox144.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox144.Style.Font.Name = "Century Gothic";
            this.textBox144.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox144.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox144.StyleName = "Normal.TableBody";
            // DirectHandling sits in column 3, directly after the Total column.
            this.textBox144.Value = "= Fields.DirectHandling";
            this.textBox145.Name = "textBox145";
            this.textBox145.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.203925609588623D), Telerik.Reporting.Drawing.Unit.Cm(0.6826257109642029D));
            this.textBox145.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox145.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox145.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox145.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox145.Style.Font.Name = "Century Gothic";
            this.textBox145.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox145.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox145.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox145.StyleName = "Normal.TableBody";
            // TopicName fills the wide second column (4.204 cm) and, like the name column, is
            // left-aligned with padding.
            this.textBox145.Value = "= Fields.TopicName";
            this.textBox146.Name = "textBox146";
            this.textBox146.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.982498288154602D), Telerik.Reporting.Drawing.Unit.Cm(0.6826257109642029D));
            this.textBox146.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox146.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox146.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox146.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox146.Style.Font.Name = "Century Gothic";
            this.textBox146.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox146.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox146.StyleName = "Normal.TableBody";
            // The rightmost column, 7, carries no Format string, so the average call duration is
            // printed as delivered.
            this.textBox146.Value = "= Fields.AverageCallDuration";
            // The composite format "{0:0.00}" forces two decimal places. A value of 7.5 prints as
            // "7.50" and 12 as "12.00". It is the only cell here with an explicit format.
            this.textBox147.Format = "{0:0.00}";
            this.textBox147.Name = "textBox147";
            this.textBox147.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1371665000915527D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox147.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox147.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox147.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox147.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox147.Style.Font.Name = "Century Gothic";
            this.textBox147.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox147.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox147.StyleName = "Normal.TableBody";
            // PercentageDirectHandling fills column 6. The format above controls only the digits
            // shown; no percent sign or scaling is added.
            this.textBox147.Value = "= Fields.PercentageDirectHandling";
            // textBox156 is the Total cell in column 2. It is sized to that column's 1.656 cm
            // width and centred.
            this.textBox156.Name = "textBox156";
            this.textBox156.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.6560419797897339D), Telerik.Reporting.Drawing.Unit.Cm(0.6826257109642029D));
            this.textBox156.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox156.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox156.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox156.Style.Font.Name = "Century Gothic";
            this.textBox156.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox156.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox156.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox156.StyleName = "Normal.TableBody";
            // Total sits between the topic and the DirectHandling column.
            this.textBox156.Value = "= Fields.Total";
            // 
            // txtQuestionWiseEmployeeSummaryDescription
            // 
            this.txtQuestionWiseEmployeeSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2645833194255829D), Telerik.Reporting.Drawing.Unit.Cm(9.143989562988281D));
            this.txtQuestionWiseEmployeeSummaryDescription.Name = "txtQuestionWiseEmployeeSummaryDescription";
            this.txtQuestionWiseEmployeeSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtQuestionWiseEmployeeSummaryDescription.Style.Font.Name = "Century Gothic";
            this.txtQuestionWiseEmployeeSummaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // The text is a fixed literal, not a data expression.
            this.txtQuestionWiseEmployeeSummaryDescription.Value = "Question&nbsp;wise&nbsp;employee\'s summary description";
            // 
            // shape19
            // 
            this.shape19.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.02645833231508732D), Telerik.Reporting.Drawing.Unit.Cm(8.889999389648438D));
            this.shape19.Name = "shape19";
            // LineDirection.EW draws a horizontal line across the shape's box.
            this.shape19.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            // The 19.558 cm width spans about the same width as the tables. The height is given in
            // inches (0.072 in) while the width is in centimetres; Unit keeps each value in its
            // own unit.
            this.shape19.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape19.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            // The line colour uses the same ARGB values (176, 21, 19) as the question title text,
            // so the two stay matched only if both are edited together.
            this.shape19.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // txtQuestionWiseEmployeeSummaryTitle
            // 
            this.txtQuestionWiseEmployeeSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(3.2999980449676514D));
            this.txtQuestionWiseEmployeeSummaryTitle.Name = "txtQuestionWiseEmployeeSummaryTitle";
            // At 7.475 in (about 18.99 cm) wide, the title spans nearly the full table width.
            this.txtQuestionWiseEmployeeSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            // The title colour repeats the divider's colour values.
            this.txtQuestionWiseEmployeeSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtQuestionWiseEmployeeSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtQuestionWiseEmployeeSummaryTitle.Style.Font.Strikeout = false;
            this.txtQuestionWiseEmployeeSummaryTitle.Style.Font.Underline = false;
            // Bottom alignment keeps the text against the divider line directly beneath the title
            // box.
            this.txtQuestionWiseEmployeeSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtQuestionWiseEmployeeSummaryTitle.Value = "Question wise employee\'s summary";
            // 
            // tblProductWiseEmployeeSummary
            // 
            this.tblProductWiseEmployeeSummary.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ProductWiseEmployeeSummary"));
            // The widths sum to 20.143 cm (3.101 + 4.448 + 1.630 + 2.302 + 2.048 + 2.561 + 2.091 +
            // 1.961), equal to the table width set below. That makes it the widest of the three
            // tables.
            this.tblProductWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.101188898086548D)));
            this.tblProductWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.448296070098877D)));
            this.tblProductWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.6295833587646484D)));
            this.tblProductWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.301685333251953D)));
            this.tblProductWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.047717809677124D)));
            this.tblProductWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.561265230178833D)));
            this.tblProductWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.0913522243499756D)));
            this.tblProductWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.9614434242248535D)));
            this.tblProductWiseEmployeeSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826258301734924D)));
            // Columns 0 to 7 hold textBox126, textBox130, textBox131, textBox129, textBox128,
            // textBox127, textBox133 and textBox132. The layout follows the question table's
            // pattern, with CallbackNote in column 5.
            this.tblProductWiseEmployeeSummary.Body.SetCellContent(0, 0, this.textBox126);
            this.tblProductWiseEmployeeSummary.Body.SetCellContent(0, 5, this.textBox127);
            this.tblProductWiseEmployeeSummary.Body.SetCellContent(0, 4, this.textBox128);
            this.tblProductWiseEmployeeSummary.Body.SetCellContent(0, 3, this.textBox129);
            this.tblProductWiseEmployeeSummary.Body.SetCellContent(0, 1, this.textBox130);
            this.tblProductWiseEmployeeSummary.Body.SetCellContent(0, 7, this.textBox132);
            this.tblProductWiseEmployeeSummary.Body.SetCellContent(0, 6, this.textBox133);
            this.tblProductWiseEmployeeSummary.Body.SetCellContent(0, 2, this.textBox131);
            // textBox155 (group13, named "group8") is added third and so heads column 2, mirroring
            // textBox157 in the question table.
            group11.ReportItem = this.textBox134;
            group12.Name = "group3";
            group12.ReportItem = this.textBox135;
            group13.Name = "group8";
            group13.ReportItem = this.textBox155;
            group14.Name = "group2";
            group14.ReportItem = this.textBox136;
            group15.Name = "group";
            group15.ReportItem = this.textBox137;
            group16.ReportItem = this.textBox138;
            group17.Name = "group11";
            group17.ReportItem = this.textBox139;
            group18.Name = "group10";
            group18.ReportItem = this.textBox140;
            this.tblProductWiseEmployeeSummary.ColumnGroups.Add(group11);
            this.tblProductWiseEmployeeSummary.ColumnGroups.Add(group12);
            this.tblProductWiseEmployeeSummary.ColumnGroups.Add(group13);
            this.tblProductWiseEmployeeSummary.ColumnGroups.Add(group14);
            this.tblProductWiseEmployeeSummary.ColumnGroups.Add(group15);
            this.tblProductWiseEmployeeSummary.ColumnGroups.Add(group16);
            this.tblProductWiseEmployeeSummary.ColumnGroups.Add(group17);
            this.tblProductWiseEmployeeSummary.ColumnGroups.Add(group18);
            // Headers repeat on every page the table spans, as in the question table.
            this.tblProductWiseEmployeeSummary.ColumnHeadersPrintOnEveryPage = true;
            this.tblProductWiseEmployeeSummary.DataSource = null;
            // The eight body cells and eight headers are all registered as table items.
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
            this.tblProductWiseEmployeeSummary.KeepTogether = false;
            // The table starts at 6.112 cm, below the employee table, which begins at 2.016 cm and
            // is 1.4446 cm tall.
            this.tblProductWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.02645833231508732D), Telerik.Reporting.Drawing.Unit.Cm(6.111875057220459D));
            this.tblProductWiseEmployeeSummary.Name = "tblProductWiseEmployeeSummary";
            this.tblProductWiseEmployeeSummary.NoDataMessage = "";
            this.tblProductWiseEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblProductWiseEmployeeSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblProductWiseEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblProductWiseEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblProductWiseEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblProductWiseEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // The same detail-with-child row group structure as the other two tables: one body row
            // per bound element.
            group20.Name = "group1";
            group19.ChildGroups.Add(group20);
            group19.Groupings.Add(new Telerik.Reporting.Grouping(null));
            group19.Name = "Detail";
            this.tblProductWiseEmployeeSummary.RowGroups.Add(group19);
            // The width of 20.143 cm is the column sum, and the height of 1.4446 cm holds the body
            // row plus the header row.
            this.tblProductWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(20.142532348632812D), Telerik.Reporting.Drawing.Unit.Cm(1.4446264505386353D));
            this.tblProductWiseEmployeeSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblProductWiseEmployeeSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblProductWiseEmployeeSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblProductWiseEmployeeSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblProductWiseEmployeeSummary.Style.Font.Name = "Century Gothic";
            this.tblProductWiseEmployeeSummary.StyleName = "Normal.TableNormal";
            // The name cell matches column 0's 3.101 cm width and uses the same left-aligned,
            // padded style as the other name columns.
            this.textBox126.Name = "textBox126";
            this.textBox126.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.101188898086548D), Telerik.Reporting.Drawing.Unit.Cm(0.6826258301734924D));
            this.textBox126.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox126.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox126.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox126.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox126.Style.Font.Name = "Century Gothic";
            this.textBox126.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox126.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox126.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox126.StyleName = "Normal.TableBody";
            // Name comes from each element of the product-wise collection.
            this.textBox126.Value = "= Fields.Name";
            // The width of 2.561 cm matches column 5, where this cell is placed.
            this.textBox127.Name = "textBox127";
            this.textBox127.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.561264991760254D), Telerik.Reporting.Drawing.Unit.Cm(0.6826258301734924D));
            this.textBox127.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox127.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox127.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox127.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox127.Style.Font.Name = "Century Gothic";
            this.textBox127.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox127.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox127.StyleName = "Normal.TableBody";
            this.textBox127.Value = "= Fields.CallbackNote";
            // textBox128 sits in column 4, whose width is 2.048 cm. It uses the same bottom-only
            // light gray border as every other body cell.
            this.textBox128.Name = "textBox128";
            this.textBox128.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.047718048095703D), Telerik.Reporting.Drawing.Unit.Cm(0.6826258301734924D));
            this.textBox128.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox128.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox128.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox128.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            // The font name matches the Century Gothic used on the table and all other cells,
            // keeping text metrics consistent with the column widths above.
            this.textBox128.Style.Font.Name = "Century Gothic";
        }
    }
}
