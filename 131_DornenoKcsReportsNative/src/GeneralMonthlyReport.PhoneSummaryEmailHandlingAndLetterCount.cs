/*
 * Lays out three sections of the Telerik report's page body: a phone-wise employee summary table,
 * an employee email-handling table, and a letter-channel block. The letter block pairs a count
 * table with a pie-style graph, and the panel that holds it also carries a second letter panel.
 * Each section follows the same recipe: a title text box, a horizontal rule line, a description
 * text box, then a table whose DataSource is bound to one field of the report's data. Every
 * component is an instance field of the partial report class and must already exist before the
 * initializer runs. Everything here is property assignment; no data is read until the report is
 * processed.
 */
namespace Dorneno.Kcs.Reports.Native
{
    using System.Collections.Generic;
    
    /// <summary>
    /// Report main class
    /// </summary>
    public partial class GeneralMonthlyReport
        : Telerik.Reporting.Report
    {
        /// <summary>
        /// Configures controls that are already constructed instance fields, so it must run after
        /// they are created; calling a member on a still-null field would throw
        /// NullReferenceException. Table groups, formatting rules, graph groups and scales are
        /// locals here. They stay reachable only through the table and graph collections they are
        /// added to. The method returns nothing and keeps no state beyond the properties it sets on
        /// the report's own items.
        /// </summary>
        private void InitializePhoneSummaryEmailHandlingAndLetterCount()
        {
            // Resource lookups are keyed by the GeneralMonthlyReport type, so strings come from
            // the resources compiled alongside that class. Here it is read only once, for the
            // letter-count description text.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralMonthlyReport));
            // The numeric suffixes of these table groups do not follow column order. A column's
            // position is decided only by the order of the ColumnGroups.Add calls further down.
            // For the phone-wise table that order is 3, 4, 5, 8, 1, 2, while groups 6 and 7 form
            // its row hierarchy.
            Telerik.Reporting.TableGroup tableGroup3 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup4 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup5 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup8 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup1 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup2 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup6 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup7 = new Telerik.Reporting.TableGroup();
            // One rule instance is shared by all six body cells of the phone-wise table, so
            // editing it changes the whole row's styling at once.
            Telerik.Reporting.Drawing.FormattingRule formattingRule9 = new Telerik.Reporting.Drawing.FormattingRule();
            // Groups 13 to 16 become the email table's four columns and 17/18 its rows; groups 19
            // to 21 are the letter table's columns and 22/23 its rows.
            Telerik.Reporting.TableGroup tableGroup13 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup14 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup15 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup16 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup17 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup18 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.Drawing.FormattingRule formattingRule10 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.TableGroup tableGroup19 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup20 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup21 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup22 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup23 = new Telerik.Reporting.TableGroup();
            // These locals make up the letter graph: graphGroup13 is the category group,
            // graphGroup14 the series group, and the two scales back the angular and radial axes
            // of the polar coordinate system.
            Telerik.Reporting.GraphGroup graphGroup13 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphTitle graphTitle13 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.NumericalScale numericalScale13 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale13 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.GraphGroup graphGroup14 = new Telerik.Reporting.GraphGroup();
            // 
            // txtPhoneWiseEmployeeSummaryTitle
            // 
            this.txtPhoneWiseEmployeeSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.1562703400850296D), Telerik.Reporting.Drawing.Unit.Inch(5.433073043823242D));
            // Positions mix inches and centimetres, so convert before moving anything. The title's
            // top at 5.433 in is 13.80 cm; adding its 0.2 in height ends it at 14.308 cm, just
            // above the rule line at 14.329 cm.
            this.txtPhoneWiseEmployeeSummaryTitle.Name = "txtPhoneWiseEmployeeSummaryTitle";
            this.txtPhoneWiseEmployeeSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            // The same RGB triple colours every section title and every rule line in this method,
            // so a colour change has to be repeated in each place. Bottom vertical alignment keeps
            // the 14 pt text sitting on the rule drawn just below it.
            this.txtPhoneWiseEmployeeSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtPhoneWiseEmployeeSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtPhoneWiseEmployeeSummaryTitle.Style.Font.Strikeout = false;
            this.txtPhoneWiseEmployeeSummaryTitle.Style.Font.Underline = false;
            this.txtPhoneWiseEmployeeSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            // The value has no leading "=", so Telerik treats it as literal text rather than an
            // expression evaluated per record.
            this.txtPhoneWiseEmployeeSummaryTitle.Value = "Phone-wise employee\'s summary";
            // 
            // txtPhoneWiseEmployeeSummaryDescription
            // 
            this.txtPhoneWiseEmployeeSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.3757599890232086D), Telerik.Reporting.Drawing.Unit.Cm(14.562005043029785D));
            // The description spans 14.562 to 15.578 cm vertically, leaving a gap of about 0.28 cm
            // before the table starts at 15.853 cm.
            this.txtPhoneWiseEmployeeSummaryDescription.Name = "txtPhoneWiseEmployeeSummaryDescription";
            this.txtPhoneWiseEmployeeSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtPhoneWiseEmployeeSummaryDescription.Style.Font.Name = "Century Gothic";
            this.txtPhoneWiseEmployeeSummaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // Literal caption text, shown unchanged on every render because it is not an
            // expression.
            this.txtPhoneWiseEmployeeSummaryDescription.Value = "Phone-wise employee\'s summary description";
            // 
            // shape34
            // 
            this.shape34.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.1429266780614853D), Telerik.Reporting.Drawing.Unit.Cm(14.329171180725098D));
            // A west-to-east line shape draws one horizontal rule across the item's width of
            // 19.558 cm. The 0.072 in height is only the box the line sits in.
            this.shape34.Name = "shape34";
            this.shape34.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape34.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            // The line itself is drawn with Style.Color; the system background colour only fills
            // the thin bounding box behind it.
            this.shape34.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape34.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // tblPhoneWiseEmployeeSummary
            // 
            this.tblPhoneWiseEmployeeSummary.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.EmployeePhoneWiseSummary"));
            // The six column widths (3.2445 + 2.7933 + 3.3605 + 3.6101 + 3.1603 + 2.9380) add up
            // to 19.1067 cm, the table width set below. Widening a column therefore means also
            // adjusting the matching cell's Size and the table's Size.
            this.tblPhoneWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.244520425796509D)));
            this.tblPhoneWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.793323516845703D)));
            this.tblPhoneWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.360487937927246D)));
            this.tblPhoneWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.6100540161132812D)));
            this.tblPhoneWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.160259485244751D)));
            this.tblPhoneWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.9380135536193848D)));
            // There is one body row 0.6826 cm high. Subtracting it from the table's 1.4446 cm
            // height leaves 0.762 cm for the header row above it.
            this.tblPhoneWiseEmployeeSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826253533363342D)));
            // Cells are placed by (row, column) and not in field order. Column 0 is the name, 1
            // the total sessions, 2 the average total time, 3 the average handling time, 4 the
            // average parked time and 5 the average per hour. Each cell's width equals its
            // column's width, e.g. textBox320 at 3.3605 cm in column 2.
            this.tblPhoneWiseEmployeeSummary.Body.SetCellContent(0, 0, this.textBox319);
            this.tblPhoneWiseEmployeeSummary.Body.SetCellContent(0, 2, this.textBox320);
            this.tblPhoneWiseEmployeeSummary.Body.SetCellContent(0, 1, this.textBox321);
            this.tblPhoneWiseEmployeeSummary.Body.SetCellContent(0, 5, this.textBox322);
            this.tblPhoneWiseEmployeeSummary.Body.SetCellContent(0, 4, this.textBox323);
            this.tblPhoneWiseEmployeeSummary.Body.SetCellContent(0, 3, this.textBox324);
            // Each column group carries the header text box shown above its column. With the add
            // order below, textBox325 heads column 0 and textBox326 through textBox330 head
            // columns 1 to 5 in turn.
            tableGroup3.ReportItem = this.textBox325;
            tableGroup4.Name = "group3";
            tableGroup4.ReportItem = this.textBox326;
            tableGroup5.ReportItem = this.textBox327;
            tableGroup8.Name = "group11";
            tableGroup8.ReportItem = this.textBox328;
            tableGroup1.Name = "group10";
            tableGroup1.ReportItem = this.textBox329;
            tableGroup2.Name = "group9";
            tableGroup2.ReportItem = this.textBox330;
            // The sequence of these six calls fixes the left-to-right column order; reordering
            // them moves headers away from the body cells set by SetCellContent.
            this.tblPhoneWiseEmployeeSummary.ColumnGroups.Add(tableGroup3);
            this.tblPhoneWiseEmployeeSummary.ColumnGroups.Add(tableGroup4);
            this.tblPhoneWiseEmployeeSummary.ColumnGroups.Add(tableGroup5);
            this.tblPhoneWiseEmployeeSummary.ColumnGroups.Add(tableGroup8);
            this.tblPhoneWiseEmployeeSummary.ColumnGroups.Add(tableGroup1);
            this.tblPhoneWiseEmployeeSummary.ColumnGroups.Add(tableGroup2);
            // When the table runs over a page break, the header row is reprinted at the top of
            // each continued page.
            this.tblPhoneWiseEmployeeSummary.ColumnHeadersPrintOnEveryPage = true;
            // A null design-time source, so only the DataSource binding above supplies records.
            this.tblPhoneWiseEmployeeSummary.DataSource = null;
            // Every body cell and header text box is registered as an item of the table, which
            // makes the table their container for layout and rendering.
            this.tblPhoneWiseEmployeeSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox319,
            this.textBox320,
            this.textBox321,
            this.textBox322,
            this.textBox323,
            this.textBox324,
            this.textBox325,
            this.textBox326,
            this.textBox327,
            this.textBox328,
            this.textBox329,
            this.textBox330});
            // KeepTogether false allows the table to split across pages instead of being pushed
            // whole onto the next one. Together with the repeated headers, a long employee list
            // still reads correctly.
            this.tblPhoneWiseEmployeeSummary.KeepTogether = false;
            this.tblPhoneWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.1429266780614853D), Telerik.Reporting.Drawing.Unit.Cm(15.853171348571777D));
            this.tblPhoneWiseEmployeeSummary.Name = "tblPhoneWiseEmployeeSummary";
            // The NoData style block that follows controls how the table's empty-data area looks
            // when the bound collection has no records: bordered, firebrick 11 pt Century Gothic,
            // centred both ways.
            this.tblPhoneWiseEmployeeSummary.NoDataMessage = "";
            this.tblPhoneWiseEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblPhoneWiseEmployeeSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblPhoneWiseEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblPhoneWiseEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblPhoneWiseEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblPhoneWiseEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // The Detail row group is given a grouping with a null expression, which in Telerik
            // makes it a detail group: one body row per record in the bound collection. Its child
            // group1 adds no grouping of its own.
            tableGroup7.Name = "group1";
            tableGroup6.ChildGroups.Add(tableGroup7);
            tableGroup6.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup6.Name = "Detail";
            this.tblPhoneWiseEmployeeSummary.RowGroups.Add(tableGroup6);
            // The width of 19.1067 cm must keep matching the column sum, and the height of 1.4446
            // cm the header row plus the body row.
            this.tblPhoneWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.106658935546875D), Telerik.Reporting.Drawing.Unit.Cm(1.4446253776550293D));
            // Only the bottom border is drawn, as a solid light grey line; every other side is
            // None and Transparent. The body cells repeat this same pattern, giving each row a
            // single underline.
            this.tblPhoneWiseEmployeeSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblPhoneWiseEmployeeSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblPhoneWiseEmployeeSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblPhoneWiseEmployeeSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblPhoneWiseEmployeeSummary.Style.Font.Name = "Century Gothic";
            this.tblPhoneWiseEmployeeSummary.StyleName = "Normal.TableNormal";
            // 
            // formattingRule9
            // 
            formattingRule9.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsTotal", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule9.Style.Font.Bold = true;
            // 
            // textBox319
            // 
            this.textBox319.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule9});
            // The name cell sits in column 0 at 3.2445 cm wide. It uses 0.1 in (0.254 cm) of left
            // padding with left, middle alignment, like the other body cells of this table.
            this.textBox319.Name = "textBox319";
            this.textBox319.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.244520425796509D), Telerik.Reporting.Drawing.Unit.Cm(0.6826253533363342D));
            this.textBox319.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox319.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox319.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox319.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox319.Style.Font.Name = "Century Gothic";
            this.textBox319.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox319.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox319.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox319.StyleName = "Normal.TableBody";
            // An expression, because of the leading "=", so it is evaluated once per record of the
            // bound collection.
            this.textBox319.Value = "= Fields.EmployeeName";
            // 
            // textBox320
            // 
            this.textBox320.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule9});
            // Placed in column 2 by SetCellContent(0, 2, …); its 3.3605 cm width matches that
            // column.
            this.textBox320.Name = "textBox320";
            this.textBox320.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.360488176345825D), Telerik.Reporting.Drawing.Unit.Cm(0.6826253533363342D));
            this.textBox320.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox320.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox320.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox320.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox320.Style.Font.Name = "Century Gothic";
            this.textBox320.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox320.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox320.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox320.StyleName = "Normal.TableBody";
            this.textBox320.Value = "= Fields.AverageTotalTime";
            // 
            // textBox321
            // 
            this.textBox321.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule9});
            // The total-session cell goes into column 1, which is 2.7933 cm wide.
            this.textBox321.Name = "textBox321";
            this.textBox321.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.793323516845703D), Telerik.Reporting.Drawing.Unit.Cm(0.6826253533363342D));
            this.textBox321.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox321.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox321.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox321.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox321.Style.Font.Name = "Century Gothic";
            this.textBox321.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox321.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox321.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox321.StyleName = "Normal.TableBody";
            this.textBox321.Value = "= Fields.TotalSession";
            // 
            // textBox322
            // 
            this.textBox322.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule9});
            // The average-per-hour cell is in column 5, the last and 2.9380 cm wide; it shares the
            // same bold-on-total rule.
            this.textBox322.Name = "textBox322";
            this.textBox322.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.938013792037964D), Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979D));
            this.textBox322.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox322.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox322.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox322.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox322.Style.Font.Name = "Century Gothic";
            this.textBox322.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox322.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox322.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox322.StyleName = "Normal.TableBody";
            this.textBox322.Value = "= Fields.AveragePerHour";
            // 
            // textBox323
            // 
            this.textBox323.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule9});
            // The average-parked-time cell goes into column 4, 3.1603 cm wide.
            this.textBox323.Name = "textBox323";
            this.textBox323.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.160259962081909D), Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979D));
            this.textBox323.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox323.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox323.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox323.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox323.Style.Font.Name = "Century Gothic";
            this.textBox323.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox323.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox323.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox323.StyleName = "Normal.TableBody";
            this.textBox323.Value = "= Fields.AverageParkedTime";
            // 
            // textBox324
            // 
            this.textBox324.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule9});
            // The average-handling-time cell is in column 3, the widest value column at 3.6101 cm.
            this.textBox324.Name = "textBox324";
            this.textBox324.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.6100544929504395D), Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979D));
            this.textBox324.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox324.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox324.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox324.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox324.Style.Font.Name = "Century Gothic";
            this.textBox324.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox324.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox324.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox324.StyleName = "Normal.TableBody";
            this.textBox324.Value = "= Fields.AverageHandlingTime";
            // 
            // txtEmployeeEmailHandlingTitle
            // 
            this.txtEmployeeEmailHandlingTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.1252802461385727D), Telerik.Reporting.Drawing.Unit.Inch(8.503931045532227D));
            // The email section repeats the phone section's stacking. The title's top at 8.504 in
            // is 21.600 cm and its bottom at 8.704 in is 22.108 cm, just above the rule at 22.129
            // cm.
            this.txtEmployeeEmailHandlingTitle.Name = "txtEmployeeEmailHandlingTitle";
            this.txtEmployeeEmailHandlingTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtEmployeeEmailHandlingTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtEmployeeEmailHandlingTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtEmployeeEmailHandlingTitle.Style.Font.Strikeout = false;
            this.txtEmployeeEmailHandlingTitle.Style.Font.Underline = false;
            this.txtEmployeeEmailHandlingTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtEmployeeEmailHandlingTitle.Value = "Employee wise email handling summary";
            // 
            // txtEmployeeEmailHandlingDescription
            // 
            this.txtEmployeeEmailHandlingDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.29704517126083374D), Telerik.Reporting.Drawing.Unit.Cm(22.361982345581055D));
            // The description spans 22.362 to 23.378 cm vertically, and the table begins at 23.653
            // cm.
            this.txtEmployeeEmailHandlingDescription.Name = "txtEmployeeEmailHandlingDescription";
            this.txtEmployeeEmailHandlingDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtEmployeeEmailHandlingDescription.Style.Font.Name = "Century Gothic";
            this.txtEmployeeEmailHandlingDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // Literal caption text, not an expression.
            this.txtEmployeeEmailHandlingDescription.Value = "Employee wise email handlng summary description";
            // 
            // shape40
            // 
            this.shape40.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.06421183794736862D), Telerik.Reporting.Drawing.Unit.Cm(22.129150390625D));
            // The same horizontal rule as shape34, but its x of 0.064 cm lines up with the email
            // table's left edge rather than the phone table's.
            this.shape40.Name = "shape40";
            this.shape40.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape40.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape40.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape40.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // tblEmployeeEmailHandling
            // 
            this.tblEmployeeEmailHandling.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.EmployeeWiseEmailHandlingData"));
            // The four widths (7.5202 + 4.0108 + 4.0210 + 4.2495) add up to 19.8015 cm, the table
            // width set below. The name column takes more than a third of it.
            this.tblEmployeeEmailHandling.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(7.5201921463012695D)));
            this.tblEmployeeEmailHandling.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.01083517074585D)));
            this.tblEmployeeEmailHandling.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.020991802215576D)));
            this.tblEmployeeEmailHandling.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.249485492706299D)));
            this.tblEmployeeEmailHandling.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D)));
            // Columns map as follows: 0 is the employee name, 1 the handled email count, 2
            // handling per hour, 3 handling per second. The cells' widths again equal their
            // columns' widths.
            this.tblEmployeeEmailHandling.Body.SetCellContent(0, 0, this.textBox337);
            this.tblEmployeeEmailHandling.Body.SetCellContent(0, 3, this.textBox342);
            this.tblEmployeeEmailHandling.Body.SetCellContent(0, 2, this.textBox346);
            this.tblEmployeeEmailHandling.Body.SetCellContent(0, 1, this.textBox370);
            // Header text boxes follow the add order: textBox352 over column 0, textBox369 over 1,
            // textBox367 over 2, textBox368 over 3.
            tableGroup13.ReportItem = this.textBox352;
            tableGroup14.Name = "group29";
            tableGroup14.ReportItem = this.textBox369;
            tableGroup15.Name = "group3";
            tableGroup15.ReportItem = this.textBox367;
            tableGroup16.ReportItem = this.textBox368;
            this.tblEmployeeEmailHandling.ColumnGroups.Add(tableGroup13);
            this.tblEmployeeEmailHandling.ColumnGroups.Add(tableGroup14);
            this.tblEmployeeEmailHandling.ColumnGroups.Add(tableGroup15);
            this.tblEmployeeEmailHandling.ColumnGroups.Add(tableGroup16);
            // Headers repeat on each page, and KeepTogether false below lets the table break
            // across pages, as with the phone table.
            this.tblEmployeeEmailHandling.ColumnHeadersPrintOnEveryPage = true;
            this.tblEmployeeEmailHandling.DataSource = null;
            this.tblEmployeeEmailHandling.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox337,
            this.textBox342,
            this.textBox346,
            this.textBox370,
            this.textBox352,
            this.textBox369,
            this.textBox367,
            this.textBox368});
            this.tblEmployeeEmailHandling.KeepTogether = false;
            this.tblEmployeeEmailHandling.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.06421183794736862D), Telerik.Reporting.Drawing.Unit.Cm(23.65315055847168D));
            this.tblEmployeeEmailHandling.Name = "tblEmployeeEmailHandling";
            this.tblEmployeeEmailHandling.NoDataMessage = "";
            this.tblEmployeeEmailHandling.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblEmployeeEmailHandling.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblEmployeeEmailHandling.NoDataStyle.Font.Name = "Century Gothic";
            this.tblEmployeeEmailHandling.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblEmployeeEmailHandling.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblEmployeeEmailHandling.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // The same detail structure as the phone table: the null grouping expression yields
            // one body row per record.
            tableGroup18.Name = "group1";
            tableGroup17.ChildGroups.Add(tableGroup18);
            tableGroup17.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup17.Name = "Detail";
            this.tblEmployeeEmailHandling.RowGroups.Add(tableGroup17);
            this.tblEmployeeEmailHandling.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.801504135131836D), Telerik.Reporting.Drawing.Unit.Cm(1.4446252584457397D));
            this.tblEmployeeEmailHandling.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblEmployeeEmailHandling.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblEmployeeEmailHandling.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblEmployeeEmailHandling.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblEmployeeEmailHandling.Style.Font.Name = "Century Gothic";
            this.tblEmployeeEmailHandling.StyleName = "Normal.TableNormal";
            // 
            // formattingRule10
            // 
            formattingRule10.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsTotal", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule10.Style.Font.Bold = true;
            // 
            // textBox337
            // 
            this.textBox337.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule10});
            // The name cell in column 0, 7.52 cm wide, with 0.1 in left padding and left
            // alignment.
            this.textBox337.Name = "textBox337";
            this.textBox337.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.520188331604004D), Telerik.Reporting.Drawing.Unit.Cm(0.6826253533363342D));
            this.textBox337.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox337.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox337.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox337.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox337.Style.Font.Name = "Century Gothic";
            this.textBox337.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox337.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox337.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox337.StyleName = "Normal.TableBody";
            this.textBox337.Value = "= Fields.EmployeeName";
            // 
            // textBox342
            // 
            this.textBox342.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule10});
            // The per-second handling value in column 3, 4.2495 cm wide.
            this.textBox342.Name = "textBox342";
            this.textBox342.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.249485492706299D), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D));
            this.textBox342.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox342.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox342.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox342.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox342.Style.Font.Name = "Century Gothic";
            this.textBox342.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox342.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox342.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox342.StyleName = "Normal.TableBody";
            this.textBox342.Value = "= Fields.HandlingPerSecond";
            // 
            // textBox346
            // 
            this.textBox346.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule10});
            // The per-hour handling value in column 2, 4.0210 cm wide.
            this.textBox346.Name = "textBox346";
            this.textBox346.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.02099084854126D), Telerik.Reporting.Drawing.Unit.Cm(0.6826253533363342D));
            this.textBox346.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox346.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox346.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox346.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox346.Style.Font.Name = "Century Gothic";
            this.textBox346.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox346.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox346.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox346.StyleName = "Normal.TableBody";
            this.textBox346.Value = "= Fields.HandlingPerHour";
            // 
            // textBox370
            // 
            this.textBox370.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule10});
            // The email-count cell in column 1. Only the bottom border style is set here; default
            // border style and horizontal alignment are not assigned and come from the named style
            // and control defaults.
            this.textBox370.Name = "textBox370";
            this.textBox370.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.010833740234375D), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D));
            this.textBox370.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox370.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox370.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox370.Style.Font.Name = "Century Gothic";
            this.textBox370.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox370.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox370.StyleName = "Normal.TableBody";
            this.textBox370.Value = "= Fields.HandledEmailCount";
            // 
            // panel1
            // 
            this.panel1.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.panelContactHandlingLetter,
            this.panelLetterContactSummary,
            this.panelLetterHandlingSummary});
            // Moving or resizing this outer panel moves its three letter panels together, since
            // their locations are relative to it. Its own location is relative to its container:
            // 33.438 in is about 84.93 cm from that container's top.
            this.panel1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.88052857387811E-05D), Telerik.Reporting.Drawing.Unit.Inch(33.43804168701172D));
            this.panel1.Name = "panel1";
            this.panel1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.835962295532227D), Telerik.Reporting.Drawing.Unit.Cm(19.4999942779541D));
            // 
            // panelContactHandlingLetter
            // 
            this.panelContactHandlingLetter.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.tblLetterCount,
            this.shape15,
            this.txtLetterCountTableTitle,
            this.txtLetterCountTableDescription,
            this.graphLetterCount});
            // The first letter panel sits 0.083 in (0.2115 cm) from the top of panel1 and is 7.9
            // cm tall, so it ends near 8.11 cm. The next panel starts at 3.4646 in (8.80 cm),
            // leaving roughly 0.69 cm between them.
            this.panelContactHandlingLetter.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.00530268345028162D), Telerik.Reporting.Drawing.Unit.Inch(0.08325602114200592D));
            this.panelContactHandlingLetter.Name = "panelContactHandlingLetter";
            this.panelContactHandlingLetter.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(7.899996757507324D));
            // 
            // tblLetterCount
            // 
            this.tblLetterCount.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.LetterCountForTable"));
            // The widths 3.4662 + 3.3468 + 2.9313 add up to 9.7444 cm, matching the table's Size
            // below.
            this.tblLetterCount.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.466191291809082D)));
            this.tblLetterCount.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.3468270301818848D)));
            this.tblLetterCount.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.93133282661438D)));
            this.tblLetterCount.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826254725456238D)));
            // The cells map straight across: received in column 0, handled in 1, pending in 2.
            this.tblLetterCount.Body.SetCellContent(0, 0, this.textBox96);
            this.tblLetterCount.Body.SetCellContent(0, 1, this.textBox98);
            this.tblLetterCount.Body.SetCellContent(0, 2, this.textBox99);
            // Header text boxes textBox100, textBox101 and textBox102 head columns 0, 1 and 2 in
            // add order. This table does not set repeating headers or KeepTogether.
            tableGroup19.ReportItem = this.textBox100;
            tableGroup20.ReportItem = this.textBox101;
            tableGroup21.Name = "group27";
            tableGroup21.ReportItem = this.textBox102;
            this.tblLetterCount.ColumnGroups.Add(tableGroup19);
            this.tblLetterCount.ColumnGroups.Add(tableGroup20);
            this.tblLetterCount.ColumnGroups.Add(tableGroup21);
            // The binding above supplies the records at render time; the null here is only the
            // design-time value.
            this.tblLetterCount.DataSource = null;
            this.tblLetterCount.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox96,
            this.textBox98,
            this.textBox99,
            this.textBox100,
            this.textBox101,
            this.textBox102});
            // Coordinates are relative to panelContactHandlingLetter. The top at 2.323 cm is below
            // the description's bottom at 2.016 cm, and the 0.238 cm left edge matches the
            // description's.
            this.tblLetterCount.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(2.323042869567871D));
            this.tblLetterCount.Name = "tblLetterCount";
            // One body row per record through the null-expression Detail group, as in the other
            // tables.
            tableGroup23.Name = "group1";
            tableGroup22.ChildGroups.Add(tableGroup23);
            tableGroup22.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup22.Name = "Detail";
            this.tblLetterCount.RowGroups.Add(tableGroup22);
            // The right edge falls at 0.238 + 9.744 = 9.982 cm. The graph starts at 11.445 cm, so
            // the two sit side by side with about 1.46 cm between them.
            this.tblLetterCount.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(9.744351387023926D), Telerik.Reporting.Drawing.Unit.Cm(1.4446258544921875D));
            this.tblLetterCount.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblLetterCount.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblLetterCount.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblLetterCount.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblLetterCount.Style.Font.Name = "Century Gothic";
            this.tblLetterCount.StyleName = "Normal.TableNormal";
            // 
            // textBox96
            // 
            this.textBox96.Name = "textBox96";
            // Letter cells are centred with no padding and carry no conditional formatting, so no
            // row of this table is bolded by IsTotal.
            this.textBox96.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.4661905765533447D), Telerik.Reporting.Drawing.Unit.Cm(0.6826258897781372D));
            this.textBox96.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox96.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox96.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox96.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox96.Style.Font.Name = "Century Gothic";
            this.textBox96.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox96.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox96.StyleName = "Normal.TableBody";
            // Received count per record, evaluated from the bound LetterCountForTable collection.
            this.textBox96.Value = "= Fields.TotalReceived";
            // 
            // textBox98
            // 
            this.textBox98.Name = "textBox98";
            this.textBox98.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.3468265533447266D), Telerik.Reporting.Drawing.Unit.Cm(0.6826257109642029D));
            this.textBox98.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox98.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox98.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox98.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox98.Style.Font.Name = "Century Gothic";
            this.textBox98.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox98.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox98.StyleName = "Normal.TableBody";
            // Handled count for the same record, in the middle column.
            this.textBox98.Value = "= Fields.TotalHandled";
            // 
            // textBox99
            // 
            this.textBox99.Name = "textBox99";
            this.textBox99.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.931333065032959D), Telerik.Reporting.Drawing.Unit.Cm(0.6826258301734924D));
            this.textBox99.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox99.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox99.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox99.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox99.Style.Font.Name = "Century Gothic";
            this.textBox99.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox99.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox99.StyleName = "Normal.TableBody";
            // Pending count, in the last column.
            this.textBox99.Value = "= Fields.TotalPending";
            // 
            // shape15
            // 
            this.shape15.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7620012760162354D));
            // The title ends at 0.0917 + 0.2 = 0.2917 in, about 0.741 cm. The rule at y 0.762 cm
            // therefore sits just under it, spanning the panel from x 0.
            this.shape15.Name = "shape15";
            this.shape15.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape15.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape15.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape15.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // txtLetterCountTableTitle
            // 
            this.txtLetterCountTableTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.09166717529296875D));
            // Positioned inside its panel, so its 0.0917 in top is measured from the panel's top
            // and not from the page body.
            this.txtLetterCountTableTitle.Name = "txtLetterCountTableTitle";
            this.txtLetterCountTableTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtLetterCountTableTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtLetterCountTableTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtLetterCountTableTitle.Style.Font.Strikeout = false;
            this.txtLetterCountTableTitle.Style.Font.Underline = false;
            this.txtLetterCountTableTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtLetterCountTableTitle.Value = "Contacts handling time [Letter channel]";
            // 
            // txtLetterCountTableDescription
            // 
            this.txtLetterCountTableDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(1.0001262426376343D));
            // The description spans 1.000 to 2.016 cm within the panel, between the rule line and
            // the table.
            this.txtLetterCountTableDescription.Name = "txtLetterCountTableDescription";
            this.txtLetterCountTableDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtLetterCountTableDescription.Style.Font.Name = "Century Gothic";
            this.txtLetterCountTableDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // The text is read from the resources by this key rather than written inline, so
            // editing the wording means changing the resource entry. ResourceManager.GetString
            // returns null when the key is absent.
            this.txtLetterCountTableDescription.Value = resources.GetString("txtLetterCountTableDescription.Value");
            // 
            // graphLetterCount
            // 
            this.graphLetterCount.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.LetterCountForChart"));
            // No grouping is added to this category group, so it is static: every record falls
            // into one category, and the series groups share a single circle.
            graphGroup13.Name = "ctgGrpPhoneStatus";
            this.graphLetterCount.CategoryGroups.Add(graphGroup13);
            // The title is configured but its Style.Visible is false, so its text never renders,
            // even though it is added to Titles at the end.
            graphTitle13.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphTitle13.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle13.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle13.Style.Visible = false;
            graphTitle13.Text = "graph2";
            // The same polar coordinate system instance is added to the graph here and assigned to
            // barSeries14 below. Both links are needed for the series to be drawn in it.
            this.graphLetterCount.CoordinateSystems.Add(this.polarCoordinateSystem13);
            this.graphLetterCount.DataSource = null;
            // A line width of 0 on the legend and plot area means no outline is drawn around them,
            // even though a line colour is set.
            this.graphLetterCount.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.graphLetterCount.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // At 11.445 × 2.2 cm with a size of 7.583 × 4.889 cm, the graph ends at 19.028 cm
            // across and 7.089 cm down. That stays inside the panel's 19.571 × 7.9 cm.
            this.graphLetterCount.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(11.445332527160645D), Telerik.Reporting.Drawing.Unit.Cm(2.1999948024749756D));
            this.graphLetterCount.Name = "graphLetterCount";
            this.graphLetterCount.NoDataMessage = "";
            this.graphLetterCount.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.graphLetterCount.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.graphLetterCount.NoDataStyle.Font.Name = "Century Gothic";
            this.graphLetterCount.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.graphLetterCount.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.graphLetterCount.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.graphLetterCount.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphLetterCount.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.graphLetterCount.Series.Add(this.barSeries14);
            this.graphLetterCount.SeriesGroups.Add(graphGroup14);
            this.graphLetterCount.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.58284330368042D), Telerik.Reporting.Drawing.Unit.Cm(4.8885321617126465D));
            this.graphLetterCount.Style.Font.Name = "Century Gothic";
            this.graphLetterCount.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // 10 pixels of padding on every side keeps the plot and legend off the graph's bounds.
            this.graphLetterCount.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.graphLetterCount.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.graphLetterCount.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.graphLetterCount.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.graphLetterCount.Titles.Add(graphTitle13);
            // In a polar system the angular axis goes around the circle and the radial axis goes
            // outward. Values drive the angle through the numerical scale, while the single
            // category sits on the radial axis.
            this.polarCoordinateSystem13.AngularAxis = this.graphAxis71;
            this.polarCoordinateSystem13.Name = "polarCoordinateSystem7";
            this.polarCoordinateSystem13.RadialAxis = this.graphAxis78;
            this.graphAxis71.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis71.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis71.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis71.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis71.MinorGridLineStyle.Visible = false;
            this.graphAxis71.Name = "GraphAxis2";
            this.graphAxis71.Scale = numericalScale13;
            // Both axes are hidden, along with their minor grid lines, so only the slices, labels
            // and legend show.
            this.graphAxis71.Style.Visible = false;
            this.graphAxis78.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis78.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis78.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis78.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis78.MinorGridLineStyle.Visible = false;
            this.graphAxis78.Name = "GraphAxis1";
            // No spacing slots are reserved around the category, so its bar uses the whole radial
            // range.
            categoryScale13.SpacingSlotCount = 0D;
            this.graphAxis78.Scale = categoryScale13;
            this.graphAxis78.Style.Visible = false;
            // Stacked100 turns each series group's value into a share of the category's total; on
            // a polar system that draws one slice per group. For example, Totals of 50, 30 and 20
            // become 50%, 30% and 20%, or 180°, 108° and 72° of the circle.
            this.barSeries14.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked100;
            this.barSeries14.CategoryGroup = graphGroup13;
            this.barSeries14.CoordinateSystem = this.polarCoordinateSystem13;
            // The slice label shows the raw Total rather than its percentage share.
            this.barSeries14.DataPointLabel = "= Fields.Total";
            this.barSeries14.LegendItem.Value = "= Fields.Value";
            // Series are grouped by Value, so each distinct Value gets its own slice and legend
            // entry. Records that share a Value fall into the same series group.
            graphGroup14.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Value"));
            graphGroup14.Name = "srsGrpPhoneStatus";
            this.barSeries14.SeriesGroup = graphGroup14;
            // Total sets each slice's size along the numerical angular axis.
            this.barSeries14.X = "= Fields.Total";
            // 
            // panelLetterContactSummary
            // 
            this.panelLetterContactSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtLetterContactSumaryDescription,
            this.txtLetterContactSummaryTitle,
            this.shape35,
            this.tblLetterContactSummary});
            // The second letter panel begins at 3.4646 in (8.80 cm) inside panel1 and is 4.8 cm
            // tall, so it ends near 13.6 cm. It lists its description, title, rule line and table
            // as items.
            this.panelLetterContactSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.016666412353515625D), Telerik.Reporting.Drawing.Unit.Inch(3.464566946029663D));
            this.panelLetterContactSummary.Name = "panelLetterContactSummary";
            this.panelLetterContactSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Cm(4.799999713897705D));
            // 
            // txtLetterContactSumaryDescription
            // 
            this.txtLetterContactSumaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(0.9789583086967468D));
            // It uses the same 19.05 × 1.016 cm box and 0.238 cm left inset as the letter count
            // description, but sits at 0.979 cm from the top of its own panel.
            this.txtLetterContactSumaryDescription.Name = "txtLetterContactSumaryDescription";
            this.txtLetterContactSumaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtLetterContactSumaryDescription.Style.Font.Name = "Century Gothic";
        }
    }
}
