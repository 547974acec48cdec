/*
 * Lays out two matching report sections with Telerik Reporting. One is bound to
 * Fields.EmployeeEmailWiseSummary and the other to Fields.EmployeeLetterWiseSummary. Each section
 * stacks a literal title, a horizontal rule, a literal description and a six-column table whose
 * single body row repeats once per record of its bound collection. The method also styles ten more
 * text boxes bound to time and productivity fields, without placing them in a table here. Within
 * each set, every data cell shares one formatting rule that bolds rows whose IsTotal is True. The
 * method only sets properties on existing item fields and on local rule and group objects, so the
 * order between setting up a table and styling its cells does not matter before rendering.
 */
namespace Dorneno.Kcs.Reports.Native
{
    partial class GeneralMonthlyReport : Telerik.Reporting.Report
    {
        #region Designer generated code

        /// <summary>
        /// Every this.* item this method touches must already hold an instance when it runs, or the
        /// first member access throws NullReferenceException. The method creates only the local
        /// formatting rules and table groups; every other object it configures is a field of the
        /// partial class. Calling it twice would add the column groups, row groups, cell items and
        /// formatting rules to the same collections a second time.
        /// </summary>
        private void InitializeChannelEmailAndLetterSummaries()
        {
            // Four formatting rules are created, one for each set of cells: formattingRule50 for
            // nine of the ten standalone boxes, formattingRule51 for textBox276 alone,
            // formattingRule52 for the email table and formattingRule53 for the letter table. All
            // four carry the same filter and bold style, so a change to the total-row look has to
            // be repeated in each one.
            Telerik.Reporting.Drawing.FormattingRule formattingRule50 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule51 = new Telerik.Reporting.Drawing.FormattingRule();
            // TableGroup49 to TableGroup56 belong to the email table: the first six become its
            // column groups, one per column, and the last two make its row hierarchy. TableGroup57
            // to TableGroup64 repeat the same pattern for the letter table, so each table gets its
            // own eight group objects.
            Telerik.Reporting.TableGroup tableGroup49 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup50 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup51 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup52 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup53 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup54 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup55 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup56 = new Telerik.Reporting.TableGroup();
            // Declared here with the other locals but only filled and attached further down, where
            // the email table's body cells are styled.
            Telerik.Reporting.Drawing.FormattingRule formattingRule52 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.TableGroup tableGroup57 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup58 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup59 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup60 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup61 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup62 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup63 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup64 = new Telerik.Reporting.TableGroup();
            // The rule for the letter table's cells. Keeping it separate from formattingRule52
            // means the two tables' total-row styling can be changed independently.
            Telerik.Reporting.Drawing.FormattingRule formattingRule53 = new Telerik.Reporting.Drawing.FormattingRule();
            // The filter compares the evaluated IsTotal field of the current row against the text
            // "True". The bold style applies only when that comparison holds, so rows where
            // IsTotal is false or absent keep the normal weight. With a single filter there is
            // nothing to combine.
            formattingRule50.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsTotal", Telerik.Reporting.FilterOperator.Equal, "True"));
            // Only Bold is set on the rule's style, so a matching row keeps every other style
            // property of the box (font name, borders, padding) and just switches to bold.
            formattingRule50.Style.Font.Bold = true;
            // The same rule object is passed to nine boxes, textBox252 to textBox275. Editing this
            // one instance, for example adding another filter, changes the conditional formatting
            // of all nine at once.
            this.textBox252.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule50});
            this.textBox252.Name = "textBox252";
            // Widths differ per box while the height stays about 0.6826 cm for all ten standalone
            // boxes. The ten widths add up to roughly 19.85 cm: 3.205 + 2.170 + 2.133 + 1.599 +
            // 1.610 + 2.122 + 1.677 + 1.636 + 1.697 + 2.0.
            this.textBox252.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.2051689624786377D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            // Together with the next three lines, this leaves only the bottom edge drawn, as a
            // solid light-gray line, while the other edges have no border and a transparent color.
            // Rows stacked on top of each other therefore read as separated by thin horizontal
            // rules.
            this.textBox252.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox252.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox252.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox252.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            // The font name is set directly on each box in addition to the style sheet name below,
            // so the box uses this font even if the named style gives a different one.
            this.textBox252.Style.Font.Name = "Century Gothic";
            // The left padding is 0.1 inch. The long decimal tail comes from a single-precision
            // 0.1 widened to double.
            this.textBox252.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox252.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox252.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // The style is looked up by name in the report's style sheet. The explicit Style
            // settings above sit alongside it on the same item.
            this.textBox252.StyleName = "Normal.TableBody";
            // The leading "=" makes the value an expression evaluated per data row, here the row's
            // EmployeeName field. A value without it, like the section titles further down, is
            // printed as literal text.
            this.textBox252.Value = "= Fields.EmployeeName";
            // 
            // textBox253
            // 
            this.textBox253.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule50});
            this.textBox253.Name = "textBox253";
            this.textBox253.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1699483394622803D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox253.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox253.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox253.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox253.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox253.Style.Font.Name = "Century Gothic";
            this.textBox253.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox253.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox253.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox253.StyleName = "Normal.TableBody";
            // The cell shows the WorkedTime field of the current row, in a box about 2.17 cm wide.
            // It uses the same bottom-border, padding and bold-on-total setup as textBox252.
            this.textBox253.Value = "= Fields.WorkedTime";
            // 
            // textBox254
            // 
            this.textBox254.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule50});
            this.textBox254.Name = "textBox254";
            this.textBox254.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.133273124694824D), Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979D));
            this.textBox254.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox254.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox254.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox254.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox254.Style.Font.Name = "Century Gothic";
            this.textBox254.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox254.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox254.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox254.StyleName = "Normal.TableBody";
            // The cell shows LoginTime, at a slightly different height (0.68262541 cm against
            // 0.68262565 cm). That difference is below any printable resolution.
            this.textBox254.Value = "= Fields.LoginTime";
            // 
            // textBox256
            // 
            this.textBox256.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule50});
            this.textBox256.Name = "textBox256";
            this.textBox256.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.5993138551712036D), Telerik.Reporting.Drawing.Unit.Cm(0.6826255321502686D));
            this.textBox256.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox256.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox256.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox256.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox256.Style.Font.Name = "Century Gothic";
            this.textBox256.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox256.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox256.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox256.StyleName = "Normal.TableBody";
            // The box is bound to a field literally named Column2. The name is used as it stands,
            // so the data object behind this report must expose a member with exactly that name
            // for the expression to resolve.
            this.textBox256.Value = "= Fields.Column2";
            // 
            // textBox259
            // 
            this.textBox259.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule50});
            this.textBox259.Name = "textBox259";
            this.textBox259.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.6101702451705933D), Telerik.Reporting.Drawing.Unit.Cm(0.6826255917549133D));
            this.textBox259.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox259.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox259.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox259.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox259.Style.Font.Name = "Century Gothic";
            this.textBox259.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox259.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox259.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox259.StyleName = "Normal.TableBody";
            // The box is bound to Column1. At about 1.61 cm wide it sits among the narrow boxes of
            // this set, with the same shared bold-on-total rule.
            this.textBox259.Value = "= Fields.Column1";
            // 
            // textBox265
            // 
            this.textBox265.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule50});
            this.textBox265.Name = "textBox265";
            this.textBox265.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1220359802246094D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox265.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox265.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox265.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox265.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox265.Style.Font.Name = "Century Gothic";
            this.textBox265.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox265.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox265.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox265.StyleName = "Normal.TableBody";
            // The cell shows IdleTime, in a box about 2.12 cm wide with the same left alignment
            // and middle vertical alignment as its siblings.
            this.textBox265.Value = "= Fields.IdleTime";
            // 
            // textBox268
            // 
            this.textBox268.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule50});
            this.textBox268.Name = "textBox268";
            this.textBox268.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.677423119544983D), Telerik.Reporting.Drawing.Unit.Cm(0.6826255321502686D));
            this.textBox268.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox268.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox268.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox268.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox268.Style.Font.Name = "Century Gothic";
            this.textBox268.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox268.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox268.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox268.StyleName = "Normal.TableBody";
            // The box is bound to the field named Column3, as it stands, about 1.68 cm wide.
            this.textBox268.Value = "= Fields.Column3";
            // 
            // textBox269
            // 
            this.textBox269.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule50});
            this.textBox269.Name = "textBox269";
            this.textBox269.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.635827898979187D), Telerik.Reporting.Drawing.Unit.Cm(0.6826255917549133D));
            this.textBox269.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox269.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox269.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox269.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox269.Style.Font.Name = "Century Gothic";
            this.textBox269.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox269.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox269.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox269.StyleName = "Normal.TableBody";
            // The box is bound to the field named Column4, as it stands, about 1.64 cm wide.
            this.textBox269.Value = "= Fields.Column4";
            // 
            // textBox275
            // 
            this.textBox275.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule50});
            this.textBox275.Name = "textBox275";
            this.textBox275.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.6971205472946167D), Telerik.Reporting.Drawing.Unit.Cm(0.6826253533363342D));
            this.textBox275.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox275.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox275.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox275.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox275.Style.Font.Name = "Century Gothic";
            this.textBox275.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox275.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox275.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox275.StyleName = "Normal.TableBody";
            // The box is bound to Column5. It is the last of the nine boxes that share
            // formattingRule50.
            this.textBox275.Value = "= Fields.Column5";
            // 
            // textBox276
            // 
            formattingRule51.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsTotal", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule51.Style.Font.Bold = true;
            this.textBox276.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule51});
            this.textBox276.Name = "textBox276";
            // This is the only box of the set with a round width of exactly 2 cm.
            this.textBox276.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox276.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox276.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox276.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox276.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox276.Style.Font.Name = "Century Gothic";
            this.textBox276.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            // Unlike its siblings, this box sets no TextAlign. Its horizontal alignment therefore
            // comes from the Normal.TableBody style or the default rather than being forced to
            // left here.
            this.textBox276.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox276.StyleName = "Normal.TableBody";
            // The cell shows the Productivity field of the current row, bolded when IsTotal is
            // True.
            this.textBox276.Value = "= Fields.Productivity";
            // 
            // txtEmailWiseEmployeeTitle
            // 
            this.txtEmailWiseEmployeeTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.11245930939912796D), Telerik.Reporting.Drawing.Unit.Inch(3.8582682609558105D));
            this.txtEmailWiseEmployeeTitle.Name = "txtEmailWiseEmployeeTitle";
            // At 7.475 in (about 18.99 cm) the title spans roughly the width of the table below
            // it.
            this.txtEmailWiseEmployeeTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            // The same ARGB components are used for both section titles and both rule lines.
            // Changing the accent color means editing all four places.
            this.txtEmailWiseEmployeeTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtEmailWiseEmployeeTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtEmailWiseEmployeeTitle.Style.Font.Strikeout = false;
            this.txtEmailWiseEmployeeTitle.Style.Font.Underline = false;
            // Bottom vertical alignment pushes the title text down against the rule line right
            // beneath it.
            this.txtEmailWiseEmployeeTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            // A literal string with no leading "=", so it prints as written. The \' is just an
            // escaped apostrophe.
            this.txtEmailWiseEmployeeTitle.Value = "Email-wise employee\'s summary";
            // 
            // txtEmailWiseEmployeeDescription
            // 
            this.txtEmailWiseEmployeeDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2856466472148895D), Telerik.Reporting.Drawing.Unit.Cm(10.56200122833252D));
            this.txtEmailWiseEmployeeDescription.Name = "txtEmailWiseEmployeeDescription";
            // The description is 19.05 cm wide and sized for about two lines of the 9-point text.
            this.txtEmailWiseEmployeeDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtEmailWiseEmployeeDescription.Style.Font.Name = "Century Gothic";
            this.txtEmailWiseEmployeeDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // This placeholder description is literal text, not an expression.
            this.txtEmailWiseEmployeeDescription.Value = "Email-wise employee\'s summary description";
            // 
            // shape31
            // 
            this.shape31.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.05281331390142441D), Telerik.Reporting.Drawing.Unit.Cm(10.329167366027832D));
            this.shape31.Name = "shape31";
            // LineDirection.EW draws a horizontal line across the shape's width.
            this.shape31.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            // The line is 19.558 cm long, about 0.45 cm wider than the 19.107 cm table it sits
            // over. Its 0.072 in height only defines the shape's box.
            this.shape31.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            // The system color AppWorkspace fills the shape's background, while Style.Color below
            // sets the accent color of the line itself.
            this.shape31.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape31.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // tblEmailWiseEmployeeSummary
            // 
            this.tblEmailWiseEmployeeSummary.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.EmployeeEmailWiseSummary"));
            // The six column widths add up to the table width set further down: 3.2445 + 2.7933 +
            // 3.3605 + 3.6101 + 3.1603 + 2.9380 is about 19.1067 cm. Changing one width without
            // adjusting the others or the table size makes the two disagree.
            this.tblEmailWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.244520425796509D)));
            this.tblEmailWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.793323516845703D)));
            this.tblEmailWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.360487937927246D)));
            this.tblEmailWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.6100540161132812D)));
            this.tblEmailWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.160259485244751D)));
            this.tblEmailWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.9380135536193848D)));
            // There is a single body row of about 0.6826 cm, the same height as every cell put
            // into it.
            this.tblEmailWiseEmployeeSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826253533363342D)));
            // SetCellContent takes row, column and item. The cells are not added in column order,
            // so the resulting layout is column 0 EmployeeName, 1 TotalSession, 2
            // AverageTotalTime, 3 AverageHandlingTime, 4 AverageParkedTime, 5 AveragePerHour. Each
            // cell's width matches its column, for example textBox289 at 2.7933 cm in column 1.
            this.tblEmailWiseEmployeeSummary.Body.SetCellContent(0, 0, this.textBox287);
            this.tblEmailWiseEmployeeSummary.Body.SetCellContent(0, 2, this.textBox288);
            // TextBox289 goes into column 1, between the name and AverageTotalTime, even though it
            // is configured after textBox288.
            this.tblEmailWiseEmployeeSummary.Body.SetCellContent(0, 1, this.textBox289);
            this.tblEmailWiseEmployeeSummary.Body.SetCellContent(0, 5, this.textBox290);
            this.tblEmailWiseEmployeeSummary.Body.SetCellContent(0, 4, this.textBox291);
            this.tblEmailWiseEmployeeSummary.Body.SetCellContent(0, 3, this.textBox292);
            // Column groups are matched to body columns by the order of the Add calls. This first
            // group makes textBox293 the header over column 0, and each later Add takes the next
            // column, so reordering these calls moves headers away from their data.
            tableGroup49.ReportItem = this.textBox293;
            this.tblEmailWiseEmployeeSummary.ColumnGroups.Add(tableGroup49);
            // Group names such as group3, group11, group10, group9 and group1 repeat in the letter
            // table below. Each name is only used within its own table here.
            tableGroup50.Name = "group3";
            tableGroup50.ReportItem = this.textBox294;
            this.tblEmailWiseEmployeeSummary.ColumnGroups.Add(tableGroup50);
            tableGroup51.ReportItem = this.textBox295;
            this.tblEmailWiseEmployeeSummary.ColumnGroups.Add(tableGroup51);
            tableGroup52.Name = "group11";
            tableGroup52.ReportItem = this.textBox296;
            this.tblEmailWiseEmployeeSummary.ColumnGroups.Add(tableGroup52);
            tableGroup53.Name = "group10";
            tableGroup53.ReportItem = this.textBox297;
            this.tblEmailWiseEmployeeSummary.ColumnGroups.Add(tableGroup53);
            tableGroup54.Name = "group9";
            tableGroup54.ReportItem = this.textBox298;
            this.tblEmailWiseEmployeeSummary.ColumnGroups.Add(tableGroup54);
            // When the table breaks across pages, the header row of textBox293 to textBox298 is
            // printed again at the top of each page.
            this.tblEmailWiseEmployeeSummary.ColumnHeadersPrintOnEveryPage = true;
            // Null at design time. The DataSource binding added at the start of this block
            // supplies the real data when the report is processed.
            this.tblEmailWiseEmployeeSummary.DataSource = null;
            // The table's Items must hold all twelve cell items, six body cells and six headers,
            // for them to be part of the table. An item placed with SetCellContent or used as a
            // group's ReportItem but left out here would not be owned by this table.
            this.tblEmailWiseEmployeeSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                        this.textBox287,
                        this.textBox288,
                        this.textBox289,
                        this.textBox290,
                        this.textBox291,
                        this.textBox292,
                        this.textBox293,
                        this.textBox294,
                        this.textBox295,
                        this.textBox296,
                        this.textBox297,
                        this.textBox298});
            // KeepTogether false lets the table start on the current page and continue on the
            // next, instead of being moved whole to a new page when it does not fit.
            this.tblEmailWiseEmployeeSummary.KeepTogether = false;
            // The table's top at 11.853 cm and its height of 1.4446 cm put its design-time bottom
            // near 13.298 cm. It grows downward from there as data rows are added.
            this.tblEmailWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.05281331390142441D), Telerik.Reporting.Drawing.Unit.Cm(11.853167533874512D));
            this.tblEmailWiseEmployeeSummary.Name = "tblEmailWiseEmployeeSummary";
            this.tblEmailWiseEmployeeSummary.NoDataMessage = "";
            // The NoDataStyle settings (solid border, 11-point centered text in Firebrick) apply
            // only to the placeholder shown when the bound collection has no rows.
            this.tblEmailWiseEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblEmailWiseEmployeeSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblEmailWiseEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblEmailWiseEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblEmailWiseEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblEmailWiseEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // GroupTableGroup55 is a static child with no grouping expression. It maps the detail
            // group onto the single body row defined above.
            tableGroup55.Name = "group1";
            tableGroup56.ChildGroups.Add(tableGroup55);
            // A Grouping with a null expression makes this a detail group: it produces one
            // instance, and so one body row, for each record of the data source rather than one
            // per distinct key.
            tableGroup56.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup56.Name = "Detail";
            // Only this one row group is added to the table, so there are no header or footer rows
            // around the details and the repeating body row is the whole row structure.
            this.tblEmailWiseEmployeeSummary.RowGroups.Add(tableGroup56);
            // The height of 1.4446 cm is the 0.6826 cm body row plus about 0.762 cm taken by the
            // header row. The width equals the sum of the six column widths.
            this.tblEmailWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.106658935546875D), Telerik.Reporting.Drawing.Unit.Cm(1.4446253776550293D));
            // These table-level borders mirror the cell setup: only a light-gray solid bottom
            // edge, so the last row is closed off without a full frame.
            this.tblEmailWiseEmployeeSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblEmailWiseEmployeeSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblEmailWiseEmployeeSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblEmailWiseEmployeeSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblEmailWiseEmployeeSummary.Style.Font.Name = "Century Gothic";
            this.tblEmailWiseEmployeeSummary.StyleName = "Normal.TableNormal";
            // 
            // textBox287
            // 
            formattingRule52.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsTotal", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule52.Style.Font.Bold = true;
            // All six body cells of the email table share formattingRule52, so a total row is
            // bolded across the whole row at once.
            this.textBox287.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule52});
            this.textBox287.Name = "textBox287";
            // The width of 3.2445 cm equals column 0 of the email table, the column this cell was
            // placed in.
            this.textBox287.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.244520425796509D), Telerik.Reporting.Drawing.Unit.Cm(0.6826253533363342D));
            this.textBox287.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox287.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox287.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox287.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox287.Style.Font.Name = "Century Gothic";
            this.textBox287.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox287.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox287.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox287.StyleName = "Normal.TableBody";
            // The same EmployeeName expression as textBox252, but resolved against the rows of the
            // EmployeeEmailWiseSummary collection bound to this table.
            this.textBox287.Value = "= Fields.EmployeeName";
            // 
            // textBox288
            // 
            this.textBox288.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule52});
            // The width of 3.3605 cm matches column 2, where this box was placed.
            this.textBox288.Name = "textBox288";
            this.textBox288.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.360488176345825D), Telerik.Reporting.Drawing.Unit.Cm(0.6826253533363342D));
            this.textBox288.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox288.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox288.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox288.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox288.Style.Font.Name = "Century Gothic";
            this.textBox288.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox288.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox288.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox288.StyleName = "Normal.TableBody";
            // AverageTotalTime of the current email-summary row, shown in column 2.
            this.textBox288.Value = "= Fields.AverageTotalTime";
            // 
            // textBox289
            // 
            this.textBox289.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule52});
            // The width of 2.7933 cm matches column 1.
            this.textBox289.Name = "textBox289";
            this.textBox289.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.793323516845703D), Telerik.Reporting.Drawing.Unit.Cm(0.6826253533363342D));
            this.textBox289.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox289.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox289.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox289.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox289.Style.Font.Name = "Century Gothic";
            this.textBox289.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox289.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox289.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox289.StyleName = "Normal.TableBody";
            // TotalSession of the current row, shown in column 1 directly after the employee name.
            this.textBox289.Value = "= Fields.TotalSession";
            // 
            // textBox290
            // 
            this.textBox290.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule52});
            // The width of 2.938 cm matches column 5, the last column.
            this.textBox290.Name = "textBox290";
            this.textBox290.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.938013792037964D), Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979D));
            this.textBox290.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox290.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox290.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox290.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox290.Style.Font.Name = "Century Gothic";
            this.textBox290.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox290.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox290.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox290.StyleName = "Normal.TableBody";
            // AveragePerHour, shown in the rightmost column of the email table.
            this.textBox290.Value = "= Fields.AveragePerHour";
            // 
            // textBox291
            // 
            this.textBox291.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule52});
            // The width of 3.1603 cm matches column 4.
            this.textBox291.Name = "textBox291";
            this.textBox291.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.160259962081909D), Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979D));
            this.textBox291.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox291.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox291.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox291.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox291.Style.Font.Name = "Century Gothic";
            this.textBox291.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox291.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox291.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox291.StyleName = "Normal.TableBody";
            // AverageParkedTime, shown in column 4.
            this.textBox291.Value = "= Fields.AverageParkedTime";
            // 
            // textBox292
            // 
            this.textBox292.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule52});
            // The width of 3.6101 cm matches column 3, the widest data column after the name.
            this.textBox292.Name = "textBox292";
            this.textBox292.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.6100544929504395D), Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979D));
            this.textBox292.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox292.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox292.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox292.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox292.Style.Font.Name = "Century Gothic";
            this.textBox292.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox292.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox292.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox292.StyleName = "Normal.TableBody";
            // AverageHandlingTime, shown in column 3. This is the last body cell of the email
            // table.
            this.textBox292.Value = "= Fields.AverageHandlingTime";
            // 
            // txtLetterWiseEmployeeSummaryTitle
            // 
            this.txtLetterWiseEmployeeSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.13052648305892944D), Telerik.Reporting.Drawing.Unit.Inch(7.007877826690674D));
            this.txtLetterWiseEmployeeSummaryTitle.Name = "txtLetterWiseEmployeeSummaryTitle";
            this.txtLetterWiseEmployeeSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            // The same accent ARGB triple as the email title and both rule lines.
            this.txtLetterWiseEmployeeSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtLetterWiseEmployeeSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtLetterWiseEmployeeSummaryTitle.Style.Font.Strikeout = false;
            this.txtLetterWiseEmployeeSummaryTitle.Style.Font.Underline = false;
            this.txtLetterWiseEmployeeSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            // Literal title text, printed as written.
            this.txtLetterWiseEmployeeSummaryTitle.Value = "Letter-wise employee\'s summary";
            // 
            // shape32
            // 
            this.shape32.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.12041771411895752D), Telerik.Reporting.Drawing.Unit.Cm(18.32917594909668D));
            this.shape32.Name = "shape32";
            this.shape32.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape32.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape32.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            // The line's accent color, kept equal to the titles' color.
            this.shape32.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // txtLetterWiseEmployeeSummaryDescription
            // 
            this.txtLetterWiseEmployeeSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.3103705942630768D), Telerik.Reporting.Drawing.Unit.Cm(18.562007904052734D));
            this.txtLetterWiseEmployeeSummaryDescription.Name = "txtLetterWiseEmployeeSummaryDescription";
            this.txtLetterWiseEmployeeSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtLetterWiseEmployeeSummaryDescription.Style.Font.Name = "Century Gothic";
            this.txtLetterWiseEmployeeSummaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // Literal placeholder text for the letter section.
            this.txtLetterWiseEmployeeSummaryDescription.Value = "Letter-wise employee\'s summary description";
            // 
            // tblLetterWiseEmployeeSummary
            // 
            this.tblLetterWiseEmployeeSummary.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.EmployeeLetterWiseSummary"));
            // The column widths are identical to the email table's and again add up to about
            // 19.1067 cm, so both tables line up column for column.
            this.tblLetterWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.244520425796509D)));
            this.tblLetterWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.793323516845703D)));
            this.tblLetterWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.360487937927246D)));
            this.tblLetterWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.6100540161132812D)));
            this.tblLetterWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.160259485244751D)));
            this.tblLetterWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.9380135536193848D)));
            // There is one body row of about 0.6826 cm, repeated per letter-summary record.
            this.tblLetterWiseEmployeeSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826253533363342D)));
            // The column order is the same as the email table's: 0 EmployeeName (textBox83), 1
            // TotalSession (textBox299), 2 AverageTotalTime (textBox86), 3 AverageHandlingTime
            // (textBox302), 4 AverageParkedTime (textBox301), 5 AveragePerHour (textBox300).
            this.tblLetterWiseEmployeeSummary.Body.SetCellContent(0, 0, this.textBox83);
            this.tblLetterWiseEmployeeSummary.Body.SetCellContent(0, 2, this.textBox86);
            this.tblLetterWiseEmployeeSummary.Body.SetCellContent(0, 1, this.textBox299);
            this.tblLetterWiseEmployeeSummary.Body.SetCellContent(0, 5, this.textBox300);
            this.tblLetterWiseEmployeeSummary.Body.SetCellContent(0, 4, this.textBox301);
            this.tblLetterWiseEmployeeSummary.Body.SetCellContent(0, 3, this.textBox302);
            // As in the email table, Add order decides the header column: textBox303 heads column
            // 0 through textBox308 over column 5.
            tableGroup57.ReportItem = this.textBox303;
            this.tblLetterWiseEmployeeSummary.ColumnGroups.Add(tableGroup57);
            // These group names repeat the email table's names. They are assigned per table here.
            tableGroup58.Name = "group3";
            tableGroup58.ReportItem = this.textBox304;
            this.tblLetterWiseEmployeeSummary.ColumnGroups.Add(tableGroup58);
            tableGroup59.ReportItem = this.textBox305;
            this.tblLetterWiseEmployeeSummary.ColumnGroups.Add(tableGroup59);
            tableGroup60.Name = "group11";
            tableGroup60.ReportItem = this.textBox306;
            this.tblLetterWiseEmployeeSummary.ColumnGroups.Add(tableGroup60);
            tableGroup61.Name = "group10";
            tableGroup61.ReportItem = this.textBox307;
            this.tblLetterWiseEmployeeSummary.ColumnGroups.Add(tableGroup61);
            tableGroup62.Name = "group9";
            tableGroup62.ReportItem = this.textBox308;
            this.tblLetterWiseEmployeeSummary.ColumnGroups.Add(tableGroup62);
            // The header row of textBox303 to textBox308 repeats on every page this table spans.
            this.tblLetterWiseEmployeeSummary.ColumnHeadersPrintOnEveryPage = true;
            this.tblLetterWiseEmployeeSummary.DataSource = null;
            // All twelve items, six body cells and six headers, are registered with the letter
            // table.
            this.tblLetterWiseEmployeeSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                        this.textBox83,
                        this.textBox86,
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
            // The table may split across pages instead of jumping whole to the next page.
            this.tblLetterWiseEmployeeSummary.KeepTogether = false;
            // The top at 19.853 cm is 8 cm below the email table's 11.853 cm.
            this.tblLetterWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.12041771411895752D), Telerik.Reporting.Drawing.Unit.Cm(19.85317611694336D));
            this.tblLetterWiseEmployeeSummary.Name = "tblLetterWiseEmployeeSummary";
            this.tblLetterWiseEmployeeSummary.NoDataMessage = "";
            // The same no-data styling as the email table, used only when the bound letter
            // collection is empty.
            this.tblLetterWiseEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblLetterWiseEmployeeSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblLetterWiseEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblLetterWiseEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblLetterWiseEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblLetterWiseEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // A static child group that maps the detail group onto the body row.
            tableGroup63.Name = "group1";
            tableGroup64.ChildGroups.Add(tableGroup63);
            // A null grouping expression again yields one detail instance, and one rendered row,
            // per record.
            tableGroup64.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup64.Name = "Detail";
            this.tblLetterWiseEmployeeSummary.RowGroups.Add(tableGroup64);
            // The same size as the email table: 0.6826 cm of body row plus about 0.762 cm of
            // header, and the summed column widths across.
            this.tblLetterWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.106658935546875D), Telerik.Reporting.Drawing.Unit.Cm(1.4446253776550293D));
            this.tblLetterWiseEmployeeSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblLetterWiseEmployeeSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblLetterWiseEmployeeSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblLetterWiseEmployeeSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblLetterWiseEmployeeSummary.Style.Font.Name = "Century Gothic";
            // The whole-table style name sits alongside the explicit bottom-border and font
            // settings above.
            this.tblLetterWiseEmployeeSummary.StyleName = "Normal.TableNormal";
            // 
            // textBox83
            // 
            formattingRule53.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsTotal", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule53.Style.Font.Bold = true;
            // TextBox83 and the five cells after it all reference formattingRule53, so a total row
            // in the letter data is bolded across every column.
            this.textBox83.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule53});
            this.textBox83.Name = "textBox83";
            this.textBox83.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.244520425796509D), Telerik.Reporting.Drawing.Unit.Cm(0.6826253533363342D));
            this.textBox83.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox83.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox83.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox83.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox83.Style.Font.Name = "Century Gothic";
            this.textBox83.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox83.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox83.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox83.StyleName = "Normal.TableBody";
            // EmployeeName resolved against the rows of the letter-summary collection, shown in
            // column 0.
            this.textBox83.Value = "= Fields.EmployeeName";
            // 
            // textBox86
            // 
            this.textBox86.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule53});
            // The width of 3.3605 cm matches column 2.
            this.textBox86.Name = "textBox86";
            this.textBox86.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.360488176345825D), Telerik.Reporting.Drawing.Unit.Cm(0.6826253533363342D));
            this.textBox86.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox86.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox86.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox86.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox86.Style.Font.Name = "Century Gothic";
            this.textBox86.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox86.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox86.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox86.StyleName = "Normal.TableBody";
            // AverageTotalTime of the current letter-summary row.
            this.textBox86.Value = "= Fields.AverageTotalTime";
            // 
            // textBox299
            // 
            this.textBox299.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule53});
            // The width of 2.7933 cm matches column 1.
            this.textBox299.Name = "textBox299";
            this.textBox299.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.793323516845703D), Telerik.Reporting.Drawing.Unit.Cm(0.6826253533363342D));
            this.textBox299.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox299.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox299.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox299.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox299.Style.Font.Name = "Century Gothic";
            this.textBox299.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox299.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox299.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox299.StyleName = "Normal.TableBody";
            // TotalSession of the current letter-summary row.
            this.textBox299.Value = "= Fields.TotalSession";
            // 
            // textBox300
            // 
            this.textBox300.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule53});
            // The width of 2.938 cm matches column 5.
            this.textBox300.Name = "textBox300";
            this.textBox300.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.938013792037964D), Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979D));
            this.textBox300.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox300.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox300.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox300.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox300.Style.Font.Name = "Century Gothic";
            this.textBox300.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox300.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox300.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox300.StyleName = "Normal.TableBody";
            // AveragePerHour, the rightmost column.
            this.textBox300.Value = "= Fields.AveragePerHour";
            // 
            // textBox301
            // 
            this.textBox301.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule53});
            // The width of 3.1603 cm matches column 4.
            this.textBox301.Name = "textBox301";
            this.textBox301.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.160259962081909D), Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979D));
            this.textBox301.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox301.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox301.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox301.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox301.Style.Font.Name = "Century Gothic";
            this.textBox301.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox301.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox301.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox301.StyleName = "Normal.TableBody";
            // AverageParkedTime of the current letter-summary row.
            this.textBox301.Value = "= Fields.AverageParkedTime";
            // 
            // textBox302
            // 
            this.textBox302.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule53});
            // The width of 3.6101 cm matches column 3.
            this.textBox302.Name = "textBox302";
            this.textBox302.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.6100544929504395D), Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979D));
            this.textBox302.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox302.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox302.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox302.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox302.Style.Font.Name = "Century Gothic";
            this.textBox302.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox302.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox302.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox302.StyleName = "Normal.TableBody";
            // AverageHandlingTime in column 3. This is the last property set in the method, and it
            // finishes the letter table's body row.
            this.textBox302.Value = "= Fields.AverageHandlingTime";
        }

        #endregion
    }
}
