/*
 * Lays out the question-and-answer employee table and two report panels for a weekly Telerik
 * report: popular themepages, drawn as a horizontal bar graph of counts per title, and social
 * media handling, with a handling-time table, an average-duration bar graph and a metric table.
 * Each block first builds local group, rule, scale and title objects, then attaches them to fields
 * of the partial class. Tables and graphs in the two panels leave DataSource null and get their
 * rows from Bindings. These evaluate a Fields expression against the report's current data item.
 * Every text box, table, graph, axis and shape touched here must already exist, because the method
 * only sets properties on them and dereferences each one.
 */
namespace Dorneno.Kcs.Reports.Native
{
    public partial class GeneralWeeklyReport
    {
        /// <summary>
        /// Run once per report instance, after the item fields exist. A second call would append
        /// the column groups, row groups, series, titles and items to their collections again
        /// rather than replace them.
        /// </summary>
        private void InitializeSocialMediaAndPopularThemepages()
        {
            // Looks up strings in the resources compiled for the GeneralWeeklyReport type, keyed
            // as "itemName.Value". Two text values below come from here. If a key is absent,
            // GetString returns null and that text box renders empty.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralWeeklyReport));
            Telerik.Reporting.TableGroup group3 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group12 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group11 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group10 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group9 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group2 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group1 = new Telerik.Reporting.TableGroup();
            // Four separate conditional-style rules follow. Rules 4 and 5 go to textBox184, rule 6
            // to textBox185 and rule 7 to textBox187. Each text box receives its own rule
            // instances rather than sharing one object.
            Telerik.Reporting.Drawing.FormattingRule formattingRule4 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule5 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule6 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule7 = new Telerik.Reporting.Drawing.FormattingRule();
            // Objects for grphPopularThemepages: a category group, a two-colour palette, a hidden
            // title, a numerical scale for the X axis, a category scale for the Y axis, and the
            // series group graphGroup1.
            Telerik.Reporting.GraphGroup titleGroup3 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.Drawing.ColorPalette colorPalette4 = new Telerik.Reporting.Drawing.ColorPalette();
            Telerik.Reporting.GraphTitle graphTitle3 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.NumericalScale numericalScale7 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale7 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.GraphGroup graphGroup1 = new Telerik.Reporting.GraphGroup();
            // Objects for grphHandlingTimeSocialMedia1. The axes are the other way round here:
            // categoryScale6 serves the X axis and numericalScale6 the Y axis, which makes that
            // graph draw vertical bars.
            Telerik.Reporting.GraphGroup periodGroup2 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphTitle graphTitle2 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.CategoryScale categoryScale6 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale6 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.GraphGroup graphGroup2 = new Telerik.Reporting.GraphGroup();
            // group13 to group19 build tblHandlingTimeSocialMedia: five header columns, a Detail
            // row group and its child. group20 to group25 build tblSocialMediaMetricTable the same
            // way, except that its Detail group has no child.
            Telerik.Reporting.TableGroup group13 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group14 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group15 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group16 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group17 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group18 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group19 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group20 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group21 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group22 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group23 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group24 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group25 = new Telerik.Reporting.TableGroup();
            // A TableGroup with a ReportItem and no Groupings is a static column. Its ReportItem
            // is the header cell drawn above that column, so each of these five groups produces
            // exactly one header column.
            group3.ReportItem = this.textBox188;
            // Name is the identifier the report uses, and it need not match the local variable:
            // group12 is named "group3". Search for the string, not the variable, when looking up
            // a group by name.
            group12.Name = "group3";
            group12.ReportItem = this.textBox189;
            group11.Name = "group12";
            group11.ReportItem = this.textBox190;
            group10.Name = "group11";
            group10.ReportItem = this.textBox194;
            group9.Name = "group10";
            group9.ReportItem = this.textBox195;
            // The order of these Add calls fixes the left-to-right order of the header columns:
            // textBox188, textBox189, textBox190, textBox194 and then textBox195. Reordering the
            // calls moves the headers but not the body cells under them.
            this.tblQuestionAnswerWiseEmployeeSummary.ColumnGroups.Add(group3);
            this.tblQuestionAnswerWiseEmployeeSummary.ColumnGroups.Add(group12);
            this.tblQuestionAnswerWiseEmployeeSummary.ColumnGroups.Add(group11);
            this.tblQuestionAnswerWiseEmployeeSummary.ColumnGroups.Add(group10);
            this.tblQuestionAnswerWiseEmployeeSummary.ColumnGroups.Add(group9);
            this.tblQuestionAnswerWiseEmployeeSummary.ColumnHeadersPrintOnEveryPage = true;
            // No Binding is added to this table in this method. With DataSource null, rows appear
            // only once a data source is assigned to the table.
            this.tblQuestionAnswerWiseEmployeeSummary.DataSource = null;
            // The Items collection must hold every item the table positions. That is ten items:
            // five body cells (textBox177, 184, 185, 186 and 187) and the five header cells from
            // the column groups above.
            this.tblQuestionAnswerWiseEmployeeSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox177,
            this.textBox184,
            this.textBox185,
            this.textBox186,
            this.textBox187,
            this.textBox188,
            this.textBox189,
            this.textBox190,
            this.textBox194,
            this.textBox195});
            // Setting KeepTogether to false lets a long employee list split across pages instead
            // of being pushed whole onto the next page.
            this.tblQuestionAnswerWiseEmployeeSummary.KeepTogether = false;
            // Location is measured from the table's parent container. Here it sits about 0.06 cm
            // from the left and 18.57 cm from the top.
            this.tblQuestionAnswerWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.06340374797582626), Telerik.Reporting.Drawing.Unit.Cm(18.56868553161621));
            this.tblQuestionAnswerWiseEmployeeSummary.Name = "tblQuestionAnswerWiseEmployeeSummary";
            this.tblQuestionAnswerWiseEmployeeSummary.NoDataMessage = "";
            // NoDataStyle only governs the area drawn when the table has no rows: a dotted border
            // and 11 pt Century Gothic in Firebrick, centred both ways.
            this.tblQuestionAnswerWiseEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblQuestionAnswerWiseEmployeeSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblQuestionAnswerWiseEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblQuestionAnswerWiseEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblQuestionAnswerWiseEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblQuestionAnswerWiseEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // group1 has no grouping of its own. It is the single child under Detail that holds
            // the row of body cells.
            group1.Name = "group1";
            group2.ChildGroups.Add(group1);
            // Grouping(null) marks Detail as the detail group: it emits one row per data record
            // instead of one row per distinct value. Three records for the same employee therefore
            // give three rows.
            group2.Groupings.Add(new Telerik.Reporting.Grouping(null));
            group2.Name = "Detail";
            this.tblQuestionAnswerWiseEmployeeSummary.RowGroups.Add(group2);
            // The width of 19.692 cm equals the sum of the five body cell widths: 3.098 + 10.316 +
            // 2.485 + 2.137 + 1.656. Of the 1.4446 cm height, 0.6826 cm is the body row, which
            // leaves 0.762 cm for the header row. Keep cell widths and this size in step when
            // resizing a column.
            this.tblQuestionAnswerWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.692331314086914), Telerik.Reporting.Drawing.Unit.Cm(1.4446263313293457));
            // These four border lines form a pattern repeated on most cells below. The default
            // border is solid but Transparent, while the bottom border is Dotted LightGray. The
            // visible result is a dotted light-gray rule under each row and no other lines.
            this.tblQuestionAnswerWiseEmployeeSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblQuestionAnswerWiseEmployeeSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblQuestionAnswerWiseEmployeeSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblQuestionAnswerWiseEmployeeSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblQuestionAnswerWiseEmployeeSummary.Style.Font.Name = "Century Gothic";
            // "Normal.TableNormal" names a style in the report's style sheet. The explicit Style
            // settings above are applied to the item as well.
            this.tblQuestionAnswerWiseEmployeeSummary.StyleName = "Normal.TableNormal";
            // 
            // textBox177
            // 
            this.textBox177.Name = "textBox177";
            this.textBox177.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.0981156826019287), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581));
            this.textBox177.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox177.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox177.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox177.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox177.Style.Font.Name = "Century Gothic";
            // The 0.1 inch left padding keeps left-aligned names off the cell edge. The body cells
            // that set this padding repeat the same value.
            this.textBox177.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox177.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox177.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox177.StyleName = "Normal.TableBody";
            // Shows the EmployeeName field of the current detail record.
            this.textBox177.Value = "= Fields.EmployeeName";
            // 
            // textBox184
            // 
            formattingRule4.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsQuestion", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule4.Style.Font.Bold = true;
            formattingRule5.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsQuestion", Telerik.Reporting.FilterOperator.Equal, "False"));
            formattingRule5.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.5D);
            // Both rules are attached to the same cell. Because their filters test opposite
            // values, a record whose IsQuestion is True or False matches exactly one of them. A
            // record with any other value matches neither and keeps the base style.
            this.textBox184.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule4,
            formattingRule5});
            this.textBox184.Name = "textBox184";
            this.textBox184.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(10.315799713134766), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581));
            this.textBox184.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox184.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox184.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox184.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox184.Style.Font.Name = "Century Gothic";
            this.textBox184.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox184.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox184.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox184.StyleName = "Normal.TableBody";
            // QuestionAnswer carries either a question or an answer text. IsQuestion tells the
            // formatting rules which one it is.
            this.textBox184.Value = "= Fields.QuestionAnswer";
            // 
            // textBox185
            // 
            formattingRule6.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsQuestion", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule6.Style.Font.Bold = true;
            this.textBox185.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule6});
            this.textBox185.Name = "textBox185";
            this.textBox185.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.4852073192596436), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581));
            this.textBox185.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox185.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox185.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox185.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox185.Style.Font.Name = "Century Gothic";
            this.textBox185.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox185.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox185.StyleName = "Normal.TableBody";
            // No Format is set, so AverageDuration prints as the data supplies it.
            this.textBox185.Value = "= Fields.AverageDuration";
            // 
            // textBox186
            // 
            this.textBox186.Format = "{0:0.00}";
            this.textBox186.Name = "textBox186";
            this.textBox186.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1371665000915527), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581));
            this.textBox186.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox186.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox186.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox186.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox186.Style.Font.Name = "Century Gothic";
            this.textBox186.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox186.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox186.StyleName = "Normal.TableBody";
            this.textBox186.Value = "= Fields.Percentage";
            // 
            // textBox187
            // 
            formattingRule7.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsQuestion", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule7.Style.Font.Bold = true;
            this.textBox187.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule7});
            this.textBox187.Name = "textBox187";
            this.textBox187.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.6560419797897339), Telerik.Reporting.Drawing.Unit.Cm(0.68262571096420288));
            this.textBox187.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox187.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox187.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox187.Style.Font.Name = "Century Gothic";
            // With centred text, the 0.1 inch left padding narrows the content box on the left
            // only. The centre of the text therefore moves 0.05 inch to the right of the cell's
            // middle.
            this.textBox187.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox187.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox187.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox187.StyleName = "Normal.TableBody";
            this.textBox187.Value = "= Fields.Total";
            // 
            // panelPopularThemepage
            // 
            this.panelPopularThemepage.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtPopularThemepagesDescription,
            this.txtPopularThemepagesTitle,
            this.shape20,
            this.grphPopularThemepages});
            // Location is given in inches and Size in centimetres. The panel starts 91.04 inches
            // down its container and measures 19.57 by 21.59 cm.
            this.panelPopularThemepage.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.01049351692199707D), Telerik.Reporting.Drawing.Unit.Inch(91.03721618652344D));
            this.panelPopularThemepage.Name = "panelPopularThemepage";
            this.panelPopularThemepage.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(21.590003967285156D));
            // 
            // txtPopularThemepagesDescription
            // 
            this.txtPopularThemepagesDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(0.9789583086967468D));
            this.txtPopularThemepagesDescription.Name = "txtPopularThemepagesDescription";
            this.txtPopularThemepagesDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtPopularThemepagesDescription.Style.Font.Name = "Century Gothic";
            this.txtPopularThemepagesDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // The value has no leading "=", so it is fixed text rather than an expression.
            this.txtPopularThemepagesDescription.Value = "Popular Themepages description";
            // 
            // txtPopularThemepagesTitle
            // 
            this.txtPopularThemepagesTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.0833333358168602D));
            this.txtPopularThemepagesTitle.Name = "txtPopularThemepagesTitle";
            this.txtPopularThemepagesTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            // The same ARGB colour is used for the other titles and both divider lines in this
            // method. Change them together to keep the headings matched.
            this.txtPopularThemepagesTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtPopularThemepagesTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtPopularThemepagesTitle.Style.Font.Strikeout = false;
            this.txtPopularThemepagesTitle.Style.Font.Underline = false;
            this.txtPopularThemepagesTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtPopularThemepagesTitle.Value = "Popular Themepages";
            // 
            // shape20
            // 
            this.shape20.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7619996666908264D));
            this.shape20.Name = "shape20";
            this.shape20.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape20.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape20.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape20.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // grphPopularThemepages
            // 
            this.grphPopularThemepages.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.TopPopularThemeItemList"));
            // Makes one category per distinct Title and orders the categories by Count, smallest
            // first. For example, titles with counts 5, 12 and 3 appear in the order 3, 5, 12.
            titleGroup3.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Title"));
            titleGroup3.Name = "titleGroup";
            titleGroup3.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Count", Telerik.Reporting.SortDirection.Asc));
            this.grphPopularThemepages.CategoryGroups.Add(titleGroup3);
            // The series created per title draw their fill colours from this two-entry palette.
            colorPalette4.Colors.Add(System.Drawing.Color.SteelBlue);
            colorPalette4.Colors.Add(System.Drawing.Color.SkyBlue);
            this.grphPopularThemepages.ColorPalette = colorPalette4;
            this.grphPopularThemepages.CoordinateSystems.Add(this.cartesianCoordinateSystem10);
            this.grphPopularThemepages.DataSource = null;
            this.grphPopularThemepages.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphPopularThemepages.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphPopularThemepages.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.00010001560440286994D), Telerik.Reporting.Drawing.Unit.Cm(1.9951494932174683D));
            this.grphPopularThemepages.Name = "grphPopularThemepages";
            this.grphPopularThemepages.NoDataMessage = "";
            this.grphPopularThemepages.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.grphPopularThemepages.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphPopularThemepages.NoDataStyle.Font.Name = "Century Gothic";
            this.grphPopularThemepages.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphPopularThemepages.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphPopularThemepages.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphPopularThemepages.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphPopularThemepages.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // There is a single series definition. Because its series group, graphGroup1, splits
            // by Title, it produces one series instance per title at run time.
            this.grphPopularThemepages.Series.Add(this.barSeries13);
            this.grphPopularThemepages.SeriesGroups.Add(graphGroup1);
            // The graph runs from 1.995 cm to 20.535 cm (1.995 + 18.54), inside the panel's 21.59
            // cm height.
            this.grphPopularThemepages.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.557899475097656D), Telerik.Reporting.Drawing.Unit.Cm(18.540000915527344D));
            this.grphPopularThemepages.Style.Font.Name = "Century Gothic";
            this.grphPopularThemepages.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // The 10 px padding on every side sets the plot back from the graph's border.
            this.grphPopularThemepages.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPopularThemepages.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPopularThemepages.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPopularThemepages.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            // 
            // graphTitle3
            // 
            graphTitle3.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphTitle3.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle3.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle3.Style.Visible = false;
            graphTitle3.Text = "graph1";
            this.grphPopularThemepages.Titles.Add(graphTitle3);
            // 
            // cartesianCoordinateSystem10
            // 
            this.cartesianCoordinateSystem10.Name = "cartesianCoordinateSystem7";
            this.cartesianCoordinateSystem10.XAxis = this.graphAxis69;
            this.cartesianCoordinateSystem10.YAxis = this.graphAxis70;
            // 
            // graphAxis69
            // 
            this.graphAxis69.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis69.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis69.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis69.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis69.MinorGridLineStyle.Visible = false;
            this.graphAxis69.Name = "graphAxis59";
            this.graphAxis69.Scale = numericalScale7;
            // 
            // graphAxis70
            // 
            this.graphAxis70.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis70.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            // Caps the category axis, including its title labels, at 2.5 inches. The rest of the
            // 19.56 cm width is left for the bars.
            this.graphAxis70.MaxSize = Telerik.Reporting.Drawing.Unit.Inch(2.5D);
            this.graphAxis70.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis70.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis70.MinorGridLineStyle.Visible = false;
            this.graphAxis70.Name = "graphAxis60";
            this.graphAxis70.Scale = categoryScale7;
            // 
            // barSeries13
            // 
            this.barSeries13.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked;
            this.barSeries13.CategoryGroup = titleGroup3;
            this.barSeries13.CoordinateSystem = this.cartesianCoordinateSystem10;
            // Each bar is labelled with its Count, in bold and centred inside the bar.
            this.barSeries13.DataPointLabel = "= (Fields.Count)";
            this.barSeries13.DataPointLabelAlignment = Telerik.Reporting.BarDataPointLabelAlignment.Center;
            this.barSeries13.DataPointLabelStyle.Font.Bold = true;
            this.barSeries13.DataPointLabelStyle.Visible = true;
            this.barSeries13.DataPointStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.barSeries13.DataPointStyle.Visible = true;
            // Each series would add a legend entry showing its Title. Hiding the item keeps titles
            // from appearing twice, since they already label the category axis.
            this.barSeries13.LegendItem.Style.Visible = false;
            this.barSeries13.LegendItem.Value = "= Fields.Title";
            this.barSeries13.Name = "barSeries11";
            // 
            // graphGroup1
            // 
            graphGroup1.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Title"));
            graphGroup1.Name = "titleGroup1";
            graphGroup1.Sortings.Add(new Telerik.Reporting.Sorting("=Fields.Count", Telerik.Reporting.SortDirection.Asc));
            this.barSeries13.SeriesGroup = graphGroup1;
            // X carries the bar length on the numerical axis. A title with Count 12 gives a bar 12
            // units long, labelled "12".
            this.barSeries13.X = "= (Fields.Count)";
            // 
            // panelSocialMedia
            // 
            this.panelSocialMedia.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtTotalMessagesMade,
            this.grphHandlingTimeSocialMedia1,
            this.tblHandlingTimeSocialMedia,
            this.shape24,
            this.txtHandlingTimeSocialMediaTitle,
            this.txtHandlingTimeSocialMediaDescription,
            this.txtSocialMediaMetricTitle,
            this.tblSocialMediaMetricTable,
            this.txtTotalMessagesMadeSocialMediaMetric,
            this.txtSocialMediaMetricDescription,
            this.shape25,
            this.grphContactHandlingSocialMedia,
            this.graph1});
            // The panel starts 46.13 inches down its container and is 22.52 cm tall.
            this.panelSocialMedia.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.010492960922420025D), Telerik.Reporting.Drawing.Unit.Inch(46.126426696777344D));
            this.panelSocialMedia.Name = "panelSocialMedia";
            this.panelSocialMedia.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(22.521146774291992D));
            // 
            // txtTotalMessagesMade
            // 
            this.txtTotalMessagesMade.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(4.069291114807129D));
            this.txtTotalMessagesMade.Name = "txtTotalMessagesMade";
            this.txtTotalMessagesMade.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.381875038146973D), Telerik.Reporting.Drawing.Unit.Cm(0.5080015659332275D));
            this.txtTotalMessagesMade.Style.Font.Name = "Century Gothic";
            this.txtTotalMessagesMade.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // The text comes from the resource key "txtTotalMessagesMade.Value" and not from a
            // Fields expression.
            this.txtTotalMessagesMade.Value = resources.GetString("txtTotalMessagesMade.Value");
            // 
            // grphHandlingTimeSocialMedia1
            // 
            this.grphHandlingTimeSocialMedia1.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerHandlingTimeForSocialMedia"));
            // Makes one category per distinct Period. No Sorting is added to this group.
            periodGroup2.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            periodGroup2.Name = "periodGroup2";
            this.grphHandlingTimeSocialMedia1.CategoryGroups.Add(periodGroup2);
            this.grphHandlingTimeSocialMedia1.CoordinateSystems.Add(this.cartesianCoordinateSystem11);
            this.grphHandlingTimeSocialMedia1.DataSource = null;
            this.grphHandlingTimeSocialMedia1.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphHandlingTimeSocialMedia1.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphHandlingTimeSocialMedia1.Legend.Style.Visible = false;
            // The graph runs from 6.107 cm to 12.446 cm (6.107 + 6.339), above the metric title at
            // 5.1 inches, which is 12.954 cm.
            this.grphHandlingTimeSocialMedia1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.21166665852069855D), Telerik.Reporting.Drawing.Unit.Cm(6.1065826416015625D));
            this.grphHandlingTimeSocialMedia1.Name = "grphHandlingTimeSocialMedia1";
            this.grphHandlingTimeSocialMedia1.NoDataMessage = "";
            this.grphHandlingTimeSocialMedia1.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.grphHandlingTimeSocialMedia1.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphHandlingTimeSocialMedia1.NoDataStyle.Font.Name = "Century Gothic";
            this.grphHandlingTimeSocialMedia1.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphHandlingTimeSocialMedia1.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphHandlingTimeSocialMedia1.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphHandlingTimeSocialMedia1.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphHandlingTimeSocialMedia1.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphHandlingTimeSocialMedia1.Series.Add(this.barSeries15);
            this.grphHandlingTimeSocialMedia1.SeriesGroups.Add(graphGroup2);
            this.grphHandlingTimeSocialMedia1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(18.98659896850586D), Telerik.Reporting.Drawing.Unit.Cm(6.339416027069092D));
            this.grphHandlingTimeSocialMedia1.Style.Font.Name = "Century Gothic";
            this.grphHandlingTimeSocialMedia1.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeSocialMedia1.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeSocialMedia1.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeSocialMedia1.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            // 
            // graphTitle2
            // 
            graphTitle2.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphTitle2.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle2.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle2.Text = "Average call duration";
            this.grphHandlingTimeSocialMedia1.Titles.Add(graphTitle2);
            // 
            // cartesianCoordinateSystem11
            // 
            this.cartesianCoordinateSystem11.Name = "cartesianCoordinateSystem5";
            this.cartesianCoordinateSystem11.XAxis = this.graphAxis72;
            this.cartesianCoordinateSystem11.YAxis = this.graphAxis73;
            // 
            // graphAxis72
            // 
            this.graphAxis72.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis72.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis72.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis72.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis72.MinorGridLineStyle.Visible = false;
            this.graphAxis72.Name = "graphAxis20";
            this.graphAxis72.Scale = categoryScale6;
            this.graphAxis72.Style.Font.Name = "Century Gothic";
            // 
            // graphAxis73
            // 
            this.graphAxis73.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis73.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis73.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis73.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis73.MinorGridLineStyle.Visible = false;
            this.graphAxis73.Name = "graphAxis19";
            this.graphAxis73.Scale = numericalScale6;
            // Labels the value axis in minutes. This states the unit the DoubleValue field is
            // expected to hold.
            this.graphAxis73.Title = "Minutes";
            this.graphAxis73.TitleStyle.Font.Name = "Century Gothic";
            this.graphAxis73.TitleStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // 
            // barSeries15
            // 
            this.barSeries15.CategoryGroup = periodGroup2;
            this.barSeries15.CoordinateSystem = this.cartesianCoordinateSystem11;
            this.barSeries15.DataPointLabel = "= (Fields.DoubleValue)";
            this.barSeries15.DataPointLabelStyle.Visible = false;
            this.barSeries15.DataPointStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.barSeries15.DataPointStyle.Visible = true;
            this.barSeries15.LegendItem.Value = "= Fields.Period";
            this.barSeries15.Name = "barSeries5";
            // 
            // graphGroup2
            // 
            graphGroup2.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            graphGroup2.Name = "periodGroup3";
            this.barSeries15.SeriesGroup = graphGroup2;
            // Y sets the bar height on the Minutes axis. A period with DoubleValue 3.5 draws a bar
            // reaching 3.5.
            this.barSeries15.Y = "= (Fields.DoubleValue)";
            // 
            // tblHandlingTimeSocialMedia
            // 
            this.tblHandlingTimeSocialMedia.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerHandlingTimeNormTableDataForSocialMedia"));
            this.tblHandlingTimeSocialMedia.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.5926666259765625D)));
            this.tblHandlingTimeSocialMedia.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.831191062927246D)));
            this.tblHandlingTimeSocialMedia.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.304492473602295D)));
            this.tblHandlingTimeSocialMedia.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.182816505432129D)));
            this.tblHandlingTimeSocialMedia.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.1058335304260254D)));
            // There is one body row template, 0.6826 cm tall, repeated once for each record by the
            // Detail group.
            this.tblHandlingTimeSocialMedia.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826258301734924D)));
            // SetCellContent takes (row, column, item). The body reads from left to right: column
            // 0 Type, 1 WithInTime, 2 OutsideTime, 3 their sum, and 4 Percentage.
            this.tblHandlingTimeSocialMedia.Body.SetCellContent(0, 1, this.textBox125);
            this.tblHandlingTimeSocialMedia.Body.SetCellContent(0, 2, this.textBox179);
            this.tblHandlingTimeSocialMedia.Body.SetCellContent(0, 3, this.textBox180);
            this.tblHandlingTimeSocialMedia.Body.SetCellContent(0, 0, this.textBox200);
            this.tblHandlingTimeSocialMedia.Body.SetCellContent(0, 4, this.textBox197);
            group13.Name = "group14";
            group13.ReportItem = this.textBox196;
            group14.ReportItem = this.textBox181;
            group15.ReportItem = this.textBox191;
            group16.Name = "group2";
            group16.ReportItem = this.textBox192;
            group17.Name = "group15";
            group17.ReportItem = this.textBox198;
            this.tblHandlingTimeSocialMedia.ColumnGroups.Add(group13);
            this.tblHandlingTimeSocialMedia.ColumnGroups.Add(group14);
            this.tblHandlingTimeSocialMedia.ColumnGroups.Add(group15);
            this.tblHandlingTimeSocialMedia.ColumnGroups.Add(group16);
            this.tblHandlingTimeSocialMedia.ColumnGroups.Add(group17);
            this.tblHandlingTimeSocialMedia.DataSource = null;
            // All ten items are listed here: five body cells and five headers.
            this.tblHandlingTimeSocialMedia.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox125,
            this.textBox179,
            this.textBox180,
            this.textBox200,
            this.textBox197,
            this.textBox196,
            this.textBox181,
            this.textBox191,
            this.textBox192,
            this.textBox198});
            this.tblHandlingTimeSocialMedia.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(2.2965829372406006D));
            this.tblHandlingTimeSocialMedia.Name = "tblHandlingTimeSocialMedia";
            // group19 is the single child under the Detail group and holds the body row.
            group19.Name = "group1";
            group18.ChildGroups.Add(group19);
            // The null grouping makes this a detail group, emitting one row per record of the
            // bound list.
            group18.Groupings.Add(new Telerik.Reporting.Grouping(null));
            group18.Name = "Detail";
            this.tblHandlingTimeSocialMedia.RowGroups.Add(group18);
            this.tblHandlingTimeSocialMedia.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(13.017000198364258D), Telerik.Reporting.Drawing.Unit.Cm(1.4446264505386353D));
            this.tblHandlingTimeSocialMedia.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblHandlingTimeSocialMedia.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblHandlingTimeSocialMedia.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblHandlingTimeSocialMedia.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblHandlingTimeSocialMedia.Style.Font.Name = "Century Gothic";
            this.tblHandlingTimeSocialMedia.StyleName = "Normal.TableNormal";
            // 
            // textBox125
            // 
            this.textBox125.Name = "textBox125";
            this.textBox125.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.8311915397644043D), Telerik.Reporting.Drawing.Unit.Cm(0.6826257705688477D));
            this.textBox125.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox125.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox125.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox125.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox125.Style.Font.Name = "Century Gothic";
            this.textBox125.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox125.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox125.StyleName = "Normal.TableBody";
            this.textBox125.Value = "= Fields.WithInTime";
            // 
            // textBox179
            // 
            this.textBox179.Name = "textBox179";
            this.textBox179.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.3044931888580322D), Telerik.Reporting.Drawing.Unit.Cm(0.6826257705688477D));
            this.textBox179.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox179.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox179.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox179.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox179.Style.Font.Name = "Century Gothic";
            this.textBox179.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox179.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox179.StyleName = "Normal.TableBody";
            this.textBox179.Value = "= Fields.OutsideTime";
            // 
            // textBox180
            // 
            this.textBox180.Name = "textBox180";
            this.textBox180.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.18281626701355D), Telerik.Reporting.Drawing.Unit.Cm(0.6826257705688477D));
            this.textBox180.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox180.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox180.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox180.Style.Font.Name = "Century Gothic";
            this.textBox180.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox180.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox180.StyleName = "Normal.TableBody";
            // Adds the two counts of the same record: WithInTime 40 and OutsideTime 10 print as
            // 50.
            this.textBox180.Value = "= (Fields.WithInTime + Fields.OutsideTime)";
            // 
            // textBox200
            // 
            this.textBox200.Name = "textBox200";
            this.textBox200.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5926668643951416D), Telerik.Reporting.Drawing.Unit.Cm(0.6826257705688477D));
            this.textBox200.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox200.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox200.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox200.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox200.Style.Font.Name = "Century Gothic";
            this.textBox200.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox200.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox200.StyleName = "Normal.TableBody";
            this.textBox200.Value = "= Fields.Type";
            // 
            // textBox197
            // 
            this.textBox197.Name = "textBox197";
            this.textBox197.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1058332920074463D), Telerik.Reporting.Drawing.Unit.Cm(0.6826257705688477D));
            this.textBox197.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox197.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox197.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox197.Style.Font.Name = "Century Gothic";
            this.textBox197.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox197.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox197.StyleName = "Normal.TableBody";
            // No Format is set on this Percentage cell, unlike textBox186, so the value prints
            // exactly as the data supplies it.
            this.textBox197.Value = "= Fields.Percentage";
            // 
            // shape24
            // 
            this.shape24.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7619996666908264D));
            this.shape24.Name = "shape24";
            this.shape24.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape24.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape24.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape24.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // txtHandlingTimeSocialMediaTitle
            // 
            this.txtHandlingTimeSocialMediaTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.09999974817037582D));
            this.txtHandlingTimeSocialMediaTitle.Name = "txtHandlingTimeSocialMediaTitle";
            this.txtHandlingTimeSocialMediaTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtHandlingTimeSocialMediaTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtHandlingTimeSocialMediaTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtHandlingTimeSocialMediaTitle.Style.Font.Strikeout = false;
            this.txtHandlingTimeSocialMediaTitle.Style.Font.Underline = false;
            this.txtHandlingTimeSocialMediaTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtHandlingTimeSocialMediaTitle.Value = "Contacts handling time [Social media channel]";
            // 
            // txtHandlingTimeSocialMediaDescription
            // 
            this.txtHandlingTimeSocialMediaDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(1.0001246929168701D));
            this.txtHandlingTimeSocialMediaDescription.Name = "txtHandlingTimeSocialMediaDescription";
            this.txtHandlingTimeSocialMediaDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtHandlingTimeSocialMediaDescription.Style.Font.Name = "Century Gothic";
            this.txtHandlingTimeSocialMediaDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // The description text comes from the resource key
            // "txtHandlingTimeSocialMediaDescription.Value".
            this.txtHandlingTimeSocialMediaDescription.Value = resources.GetString("txtHandlingTimeSocialMediaDescription.Value");
            // 
            // txtSocialMediaMetricTitle
            // 
            this.txtSocialMediaMetricTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.06028137356042862D), Telerik.Reporting.Drawing.Unit.Inch(5.099999904632568D));
            this.txtSocialMediaMetricTitle.Name = "txtSocialMediaMetricTitle";
            this.txtSocialMediaMetricTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtSocialMediaMetricTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtSocialMediaMetricTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtSocialMediaMetricTitle.Style.Font.Strikeout = false;
            this.txtSocialMediaMetricTitle.Style.Font.Underline = false;
            this.txtSocialMediaMetricTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtSocialMediaMetricTitle.Value = "Social media metric";
            // 
            // tblSocialMediaMetricTable
            // 
            this.tblSocialMediaMetricTable.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.SocialMediaContactsMetricTable"));
            this.tblSocialMediaMetricTable.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.5926663875579834D)));
            this.tblSocialMediaMetricTable.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.3032498359680176D)));
            this.tblSocialMediaMetricTable.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.47245454788208D)));
            this.tblSocialMediaMetricTable.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.3809986114501953D)));
            this.tblSocialMediaMetricTable.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2D)));
            this.tblSocialMediaMetricTable.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D)));
            // Body layout from left to right: textBox209 in column 0, then textBox199, textBox201,
            // textBox202 and textBox203 in columns 1 to 4.
            this.tblSocialMediaMetricTable.Body.SetCellContent(0, 1, this.textBox199);
            this.tblSocialMediaMetricTable.Body.SetCellContent(0, 2, this.textBox201);
            this.tblSocialMediaMetricTable.Body.SetCellContent(0, 3, this.textBox202);
            this.tblSocialMediaMetricTable.Body.SetCellContent(0, 4, this.textBox203);
            this.tblSocialMediaMetricTable.Body.SetCellContent(0, 0, this.textBox209);
            group20.Name = "group16";
            group20.ReportItem = this.textBox193;
            group21.ReportItem = this.textBox204;
            group22.ReportItem = this.textBox205;
            group23.Name = "group";
            group23.ReportItem = this.textBox206;
            group24.Name = "group5";
            group24.ReportItem = this.textBox207;
            this.tblSocialMediaMetricTable.ColumnGroups.Add(group20);
            this.tblSocialMediaMetricTable.ColumnGroups.Add(group21);
            this.tblSocialMediaMetricTable.ColumnGroups.Add(group22);
            this.tblSocialMediaMetricTable.ColumnGroups.Add(group23);
            this.tblSocialMediaMetricTable.ColumnGroups.Add(group24);
            this.tblSocialMediaMetricTable.DataSource = null;
            this.tblSocialMediaMetricTable.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox199,
            this.textBox201,
            this.textBox202,
            this.textBox203,
            this.textBox209,
            this.textBox193,
            this.textBox204,
            this.textBox205,
            this.textBox206,
            this.textBox207});
            this.tblSocialMediaMetricTable.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.16898967325687408D), Telerik.Reporting.Drawing.Unit.Cm(15.028332710266113D));
            this.tblSocialMediaMetricTable.Name = "tblSocialMediaMetricTable";
            // This Detail group has no child group. Its null grouping still emits one row per
            // record.
            group25.Groupings.Add(new Telerik.Reporting.Grouping(null));
            group25.Name = "Detail";
            this.tblSocialMediaMetricTable.RowGroups.Add(group25);
            // The 1.4446 cm height is the 0.6826 cm body row plus the header row.
            this.tblSocialMediaMetricTable.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(12.749369621276855D), Telerik.Reporting.Drawing.Unit.Cm(1.444625735282898D));
            // The same border pattern as the other tables: a Transparent default border, so that
            // only the bottom rule can show.
            this.tblSocialMediaMetricTable.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblSocialMediaMetricTable.Style.BorderColor.Default = System.Drawing.Color.Transparent;
        }
    }
}
