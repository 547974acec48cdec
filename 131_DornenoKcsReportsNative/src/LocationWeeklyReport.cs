/*
 * Builds a weekly location report with Telerik Reporting. The constructor fetches the week's data
 * for a date range, department, report setting, weekend flag, role and local group, then runs the
 * setup steps in a fixed order before drawing two tables. Design setup gives eight graphs one
 * shared colour palette and turns eight text boxes vertical. It also attaches conditional
 * formatting keyed on the IsLocation and IsEmployee row fields: matching rows get a shaded bold
 * header, and "blank" variants colour the text the same as the background so it disappears. Width
 * setup stretches the report's sections to 28 inches, and logo loading logs and swallows any
 * failure.
 */
using Dorneno.Kcs.Reports.DataSource;
using System;
using System.Collections.Generic;
using System.Drawing;
using Telerik.Reporting.Drawing;
using Dorneno.Kcs.Core;

using log4net.Repository.Hierarchy;


namespace Dorneno.Kcs.Reports.Native
{
    public partial class LocationWeeklyReport : Telerik.Reporting.Report
    {
        int textBoxHeaderCounter = 1;
        int textboxRowdataCounter = 1;

        /// <summary>
        /// Pools of spare text boxes that InitializeDesign fills with 2,999 boxes each, because its
        /// loop runs from 1 up to but not including 3000.
        /// </summary>
        private List<Telerik.Reporting.TextBox> textboxHeaderList = new List<Telerik.Reporting.TextBox>();
        private List<Telerik.Reporting.TextBox> textboxRowDataList = new List<Telerik.Reporting.TextBox>();

        /// <summary>
        /// The role parameter defaults to null and is passed unchanged to GetWeeklyData. Everything
        /// the report needs is fetched and configured here, so no setup is left for the caller.
        /// </summary>
        public LocationWeeklyReport(ReportSettings settings, DateTime startDate, DateTime endDate, string role = null)
        {
            // The builder gets the start and end dates as properties, and the same dates are
            // passed again as arguments to GetWeeklyData just below.
            this.reportDataBuilder = new LocationReportDataBuilder 
            { 
                StartDate = startDate, 
                EndDate = endDate 
            };

            // Weekend inclusion comes from the static HandlerSettings.IncludeWeekend rather than
            // from the settings argument, so every report built in the process shares that value.
            // The result is stored before the Init and Draw steps below run, so it is already
            // there when they use it.
            this.weeklyReportDataSource = reportDataBuilder.GetWeeklyData(startDate, endDate, settings.DepartmentName, settings.ReportSetting, HandlerSettings.IncludeWeekend, role,settings.LocalGroup);
            // The settings are stored before InitializeComponent and the steps after it, so those
            // steps can use them.
            this.reportSettings = settings;
            // The holiday list is loaded through a static helper, so it is shared state set up
            // before any report component exists.
            Dorneno.Kcs.Reports.DataSource.Helper.SetHolidayList();

            // The designer components must exist before InitializeDesign, which reads the
            // textBoxN, graph and table fields. Calling it earlier would throw
            // NullReferenceException when the ForEach lambdas touch a null box's
            // ConditionalFormatting.
            InitializeComponent();
            InitializeDesign();
            // Widths are set after InitializeDesign, so the rotated boxes get their final sizes
            // after their angle is set.
            InitializeComponentWidth();
            InitializeUILabels();
            InitializeUIVisibility();
            InitCustomerLogo();
            // The data source is bound before the two Draw calls, so the tables are drawn on a
            // report that already has its data.
            InitDataSource();
            DrawPhoneMetricTable();
            DrawCasesDocumentsTable();
        }

        /// <summary>
        /// Creates the shared palette and four formatting rules, attaches the rules to fixed sets
        /// of header text boxes, rotates the vertical labels, and fills the two text box pools.
        /// </summary>
        private void InitializeDesign()
        {
            // The colours are added in this order, and the graph series pick them in this order.
            // Reordering these lines changes which series gets which colour in all eight graphs.
            this.colorPalette = new Telerik.Reporting.Drawing.ColorPalette();
            this.colorPalette.Colors.Add(System.Drawing.Color.SteelBlue);
            this.colorPalette.Colors.Add(System.Drawing.Color.Firebrick);
            this.colorPalette.Colors.Add(System.Drawing.Color.Teal);
            this.colorPalette.Colors.Add(System.Drawing.Color.DarkGray);
            this.colorPalette.Colors.Add(System.Drawing.Color.PowderBlue);
            this.colorPalette.Colors.Add(System.Drawing.Color.Chocolate);
            this.colorPalette.Colors.Add(System.Drawing.Color.IndianRed);
            this.colorPalette.Colors.Add(System.Drawing.Color.Turquoise);
            this.colorPalette.Colors.Add(System.Drawing.Color.Peru);
            this.colorPalette.Colors.Add(System.Drawing.Color.DarkKhaki);
            this.colorPalette.Colors.Add(System.Drawing.Color.LightSeaGreen);
            this.colorPalette.Colors.Add(System.Drawing.Color.Lavender);
            this.colorPalette.Colors.Add(System.Drawing.Color.CadetBlue);
            this.colorPalette.Colors.Add(System.Drawing.Color.LightCoral);

            this.formattingRule = new Telerik.Reporting.Drawing.FormattingRule();
            // The rule applies only to rows whose IsLocation field equals True, and it gives those
            // header cells an AliceBlue background and bold Century Gothic text.
            this.formattingRule.Filters.Add(new Telerik.Reporting.Filter("= Fields.IsLocation", Telerik.Reporting.FilterOperator.Equal, "= True"));
            this.formattingRule.Style.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.formattingRule.Style.Font.Bold = true;
            this.formattingRule.Style.Font.Name = "Century Gothic";

            // Same filter as formattingRule, but the text colour equals the background. On a
            // location row the cell stays shaded while its content becomes invisible, so the
            // shaded band stays continuous across the row.
            this.formattingRuleBlank = new Telerik.Reporting.Drawing.FormattingRule();
            this.formattingRuleBlank.Filters.Add(new Telerik.Reporting.Filter("= Fields.IsLocation", Telerik.Reporting.FilterOperator.Equal, "= True"));
            this.formattingRuleBlank.Style.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.formattingRuleBlank.Style.Color = System.Drawing.Color.AliceBlue;


            // Employee related
            this.employeeFormattingRule = new Telerik.Reporting.Drawing.FormattingRule();
            // Employee counterpart of formattingRule: it fires when IsEmployee equals True and
            // uses LightGray instead of AliceBlue.
            this.employeeFormattingRule.Filters.Add(new Telerik.Reporting.Filter("= Fields.IsEmployee", Telerik.Reporting.FilterOperator.Equal, "= True"));
            this.employeeFormattingRule.Style.BackgroundColor = System.Drawing.Color.LightGray;
            this.employeeFormattingRule.Style.Font.Bold = true;
            this.employeeFormattingRule.Style.Font.Name = "Century Gothic";

            // Hides text on employee rows by drawing it in LightGray on a LightGray background, as
            // formattingRuleBlank does for location rows.
            this.employeeFormattingRuleBlank = new Telerik.Reporting.Drawing.FormattingRule();
            this.employeeFormattingRuleBlank.Filters.Add(new Telerik.Reporting.Filter("= Fields.IsEmployee", Telerik.Reporting.FilterOperator.Equal, "= True"));
            this.employeeFormattingRuleBlank.Style.BackgroundColor = System.Drawing.Color.LightGray;
            this.employeeFormattingRuleBlank.Style.Color = System.Drawing.Color.LightGray;

            // textBox109, textBox164 and textBox162 also appear in the location lists below, so
            // each of them carries both an employee rule and a location rule. textBox164 and
            // textBox162 show bold text on employee rows but are blanked on location rows.
            this.employeeHeaderTextBoxList = new List<Telerik.Reporting.TextBox>()
            {
                this.textBox109, this.textBox164, this.textBox162,
            };
            // textBox161 and textBox163 are hidden on employee rows and also on location rows,
            // because both lists they belong to hold blank rules.
            this.employeeBlankHeaderTextBoxList = new List<Telerik.Reporting.TextBox>()
            {
                this.textBox161, this.textBox163,
            };
            // Employee rules are attached before the location rules further down, so on these
            // boxes they sit first in the ConditionalFormatting collection.
            this.employeeHeaderTextBoxList.ForEach(tb =>
            {
                tb.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[]
                {
                        this.employeeFormattingRule,
                });
            });
            this.employeeBlankHeaderTextBoxList.ForEach(tb =>
            {
                tb.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[]
                {
                        this.employeeFormattingRuleBlank,
                });
            });
            // Employee related

            // Location formatting
            this.verticalTextBoxList = new List<Telerik.Reporting.TextBox>()
            {
                this.textBox56, this.textBox57,
                this.textBox59, this.textBox60,
                this.textBox63, this.textBox65,
                this.textBox71, this.textBox72
            };
            // Visible bold location headers, including textBox109, which already carries the
            // employee rule.
            this.headerTextBoxList = new List<Telerik.Reporting.TextBox>()
            {
                this.textBox86, this.textBox126, // caller types,
                textBox141, // product wise
                textBox174, // SocialMedia handling time,
                this.textBox109, // employee list
                this.textBox190, // theme page wise
            };
            // Cells that are shaded but emptied on location rows. Adding a box here hides its
            // value on any row where IsLocation is True.
            this.blankHeaderTextBoxList = new List<Telerik.Reporting.TextBox>()
            {
                this.textBox97, this.textBox96,
                this.textBox93, this.textBox92,
                this.textBox108, this.textBox106, this.textBox104,
                this.textBox127, this.textBox128, //calller types
                this.textBox110, this.textBox112,
                this.textBox129, this.textBox130, this.textBox132, this.textBox133, //case and mail
                this.textBox142, this.textBox143, //product wise
                this.textBox144, this.textBox145, this.textBox146, this.textBox147,
                this.textBox178, this.textBox176,  // SocialMedia handling time,help desk and department list
                this.textBox164, this.textBox162,  // employee list
                this.textBox161, this.textBox163,// employee cases and mail
                this.textBox196, this.textBox198, // thememap page wise
            };
            // The graphs suffixed 1 are the handling-time graphs placed in this list, while the
            // unsuffixed handling-time graphs are only resized in InitializeComponentWidth. Graphs
            // outside this list keep whatever palette they already had.
            this.colorPaletteGraphList = new List<Telerik.Reporting.Graph>
            {
                this.grphContactsPerDay,
                this.grphHandlingTimePhone1,
                this.grphHandlingTimeEmail1,
                this.grphPopularProducts,
                this.grphUnsuccessfulProduct,
                this.grphPopularFaqs,
                this.grphPopularThemepages,
                this.grphHandlingTimeSocialMedia1
            };

            // An angle of 270 degrees turns the text to read upward. InitializeComponentWidth then
            // gives these boxes a height of 0.95 inches, which is the space the rotated text takes
            // up.
            this.verticalTextBoxList.ForEach(tb =>
            {
                tb.Angle = 270;
            });

            this.colorPaletteGraphList.ForEach(grph =>
            {
                // Every graph in the list receives the same ColorPalette instance, so any change
                // made to colorPalette shows up in all eight graphs.
                grph.ColorPalette = this.colorPalette;
            });
            this.headerTextBoxList.ForEach(tb =>
            {
                // AddRange appends to each box's existing rules and does not replace them, which
                // is how the boxes shared with the employee lists end up with two rules.
                tb.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[]
                {
                        this.formattingRule,
                });
            });

            this.blankHeaderTextBoxList.ForEach(tb =>
            {
                tb.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[]
                {
                        this.formattingRuleBlank,
                });
            });

            // Pre-creates 2,999 empty text boxes per list, with i running from 1 through 2999. The
            // boxes are only constructed here and are not added to any report section.
            for (int i = 1; i < 3000; i++)
            {
                this.textboxHeaderList.Add(new Telerik.Reporting.TextBox());
                this.textboxRowDataList.Add(new Telerik.Reporting.TextBox());
            }
            
        }

        /// <summary>
        /// Lays the report out wide: each listed panel, description, graph, table and divider shape
        /// is set to 28 inches. It then sizes the rotated label pairs and the column cells of
        /// several tables one by one.
        /// </summary>
        private void InitializeComponentWidth()
        {
            // One 28-inch Unit value is reused for every full-width item below. Changing this line
            // changes the width of all of them together.
            Telerik.Reporting.Drawing.Unit unit = new Telerik.Reporting.Drawing.Unit(28, Telerik.Reporting.Drawing.UnitType.Inch);
            this.pnlHeader.Width = unit;

            this.panelContactsPerDay.Width = unit;
            this.txtContactsPerDayDescription.Width = unit;

            this.panelContactsPerChannel.Width = unit;
            this.txtContactsPerChannelDescription.Width = unit;
            this.grphContactsPerChannel.Width = unit;

          

            this.panelContactsPerHandling.Width = unit;
            this.txtContactsPerHandlingDescription.Width = unit;
            this.grphContactsPerHandling.Width = unit;
          
            this.panelPhone.Width = unit;
            this.txtHandlingTimePhoneDescription.Width = unit;
            this.txtPhoneMetricDescription.Width = unit;
            this.panelHandlingTimePhone.Width = unit;
            this.grphHandlingTimePhone.Width = unit;
          
            this.panelEmail.Width = unit;
            this.txtHandlingTimeEmailDescription.Width = unit;
            this.txtEmailDescription.Width = unit;
            this.panelHandlingTimeEmail.Width = unit;
            this.grphHandlingTimeEmail.Width = unit;
            this.panelContactsPerQuestionAnswer.Width = unit;

            this.txtContactsPerQuestionAnswerDescription.Width = unit;
            this.txtContactsPerQuestionTitle.Width = unit;
            this.txtContactsPerAnswerTitle.Width = unit;
            this.txtContactsPerRoleTitle.Width = unit;
            
            this.tblContactsPerQuestion.Width = unit;
            this.tblContactsPerAnswer.Width = unit;
            this.tblContactsPerRole.Width = unit;
            
            this.panelCallbackNotes.Width = unit;
            this.txtCallbackNotesDescription.Width = unit;
            this.grphTasksStatusCount.Width = unit;
            this.panelCallbackNotesAverageHandlingTime.Width = unit;
            this.txtCallbackNotesAverageHandlingTimeDescription.Width = unit;
            this.panelCallbackFailedAttempts.Width = unit;
            this.txtCallbackFailedAttemptsDescription.Width = unit;
            this.tblCallbackFailedAttempts.Width = unit;

            this.panelTotalCreatedCasesDocuments.Width = unit;
            this.txtTotalCreatedCasesDocumentsDescription.Width = unit;
            this.grphCreatedCasesDocumentsCount.Width = unit;


            this.panelPopularProducts.Width = unit;
            this.txtPopularProductsDescription.Width = unit;
            this.grphPopularProducts.Width = unit;
            this.panelPopularThemepage.Width = unit;
            this.txtPopularThemepagesDescription.Width = unit;
            this.grphPopularThemepages.Width = unit;
            this.panelUnsuccessfulProductAttempts.Width = unit;
            this.txtUnsuccessfulProductDescription.Width = unit;
            this.grphUnsuccessfulProduct.Width = unit;
            this.panelPopularFaq.Width = unit;
            this.txtPopularFaqDescription.Width = unit;
            this.grphPopularFaqs.Width = unit;

            this.panelEmployeeSummary.Width = unit;
            this.txtEmployeeSummaryDescription.Width = unit;
            this.tblEmployeeSummary.Width = unit;

            this.txtProductWiseEmployeeSummaryDescription.Width = unit;
            this.tblProductWiseEmployeeSummary.Width = unit;

            this.txtQuestionWiseEmployeeSummaryDescription.Width = unit;
            this.tblQuestionWiseEmployeeSummary.Width = unit;
            this.txtThemepageWiseEmployeeSummaryDescription.Width = unit;
            this.tblThemepageWiseEmployeeSummary.Width = unit;

            this.tblQuestionWiseAnswerSummary.Width = unit;
            this.tblCallbackNotesAverageHandlingTime.Width = unit;
            this.txtQuestionWiseAnswerSummaryDescription.Width = unit;

            this.txtQuestionAnswerWiseEmployeeSummaryDescription.Width = unit;
            this.tblQuestionAnswerWiseEmployeeSummary.Width = unit;

            this.tblContactChannelWiseAnswer.Width = unit;
            this.grphHandlingTimeSocialMedia.Width = unit;

            // The divider shapes are stretched to the same 28 inches, so the lines span the full
            // width of the sections they separate.
            this.shape1.Width = unit;
            this.shape2.Width = unit;
            this.shape3.Width = unit;
            this.shape4.Width = unit;
            this.shape5.Width = unit;
            this.shape6.Width = unit;
            this.shape7.Width = unit;
            this.shape8.Width = unit;
            this.shape9.Width = unit;
            this.shape10.Width = unit;
            this.shape11.Width = unit;
            this.shape12.Width = unit;
            this.shape13.Width = unit;
            this.shape14.Width = unit;
            this.shape15.Width = unit;
            this.shape16.Width = unit;
            this.shape17.Width = unit;
            this.shape18.Width = unit;
            this.shape19.Width = unit;
            this.shape20.Width = unit;
            this.shape22.Width = unit;
            this.shape23.Width = unit;
            this.shape25.Width = unit;

            // Only the two handling-time graphs in the palette list get a fixed 10-inch height.
            // The other graphs keep the height set for them elsewhere.
            this.grphHandlingTimePhone1.Height = new Telerik.Reporting.Drawing.Unit(10, Telerik.Reporting.Drawing.UnitType.Inch);
            this.grphHandlingTimeEmail1.Height = new Telerik.Reporting.Drawing.Unit(10, Telerik.Reporting.Drawing.UnitType.Inch);

            // Each vertical label (0.95 inches tall) is paired with a 0.4-inch box of the same
            // width. The pairs are 57/58, 60/61, 65/66 and 72/73 at 2.5 inches, and 56/46, 59/41,
            // 63/62 and 71/70 at 0.65 inches.
            this.textBox57.Size = new SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.5), Telerik.Reporting.Drawing.Unit.Inch(0.95));
            this.textBox58.Size = new SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.5), Telerik.Reporting.Drawing.Unit.Inch(0.4));
            this.textBox56.Size = new SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.65), Telerik.Reporting.Drawing.Unit.Inch(0.95));
            this.textBox46.Size = new SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.65), Telerik.Reporting.Drawing.Unit.Inch(0.4));
            this.textBox60.Size = new SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.5), Telerik.Reporting.Drawing.Unit.Inch(0.95));
            this.textBox61.Size = new SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.5), Telerik.Reporting.Drawing.Unit.Inch(0.4));
            this.textBox59.Size = new SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.65), Telerik.Reporting.Drawing.Unit.Inch(0.95));
            this.textBox41.Size = new SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.65), Telerik.Reporting.Drawing.Unit.Inch(0.4));
            this.textBox65.Size = new SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.5), Telerik.Reporting.Drawing.Unit.Inch(0.95));
            this.textBox66.Size = new SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.5), Telerik.Reporting.Drawing.Unit.Inch(0.4));
            this.textBox63.Size = new SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.65), Telerik.Reporting.Drawing.Unit.Inch(0.95));
            this.textBox62.Size = new SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.65), Telerik.Reporting.Drawing.Unit.Inch(0.4));
            this.textBox72.Size = new SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.5), Telerik.Reporting.Drawing.Unit.Inch(0.95));
            this.textBox73.Size = new SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.5), Telerik.Reporting.Drawing.Unit.Inch(0.4));
            this.textBox71.Size = new SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.65), Telerik.Reporting.Drawing.Unit.Inch(0.95));
            this.textBox70.Size = new SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.65), Telerik.Reporting.Drawing.Unit.Inch(0.4));

            // The cells of each group add up to 11 inches: 2.5 + 1.5 + 1.2 + 1.2 + 1.2 + 1 + 1.2 +
            // 1.2 = 11.0. The next three groups use the same widths with the 1.5 and 2.5 columns
            // swapped, so changing one cell means adjusting another to keep the row aligned.
            this.textBox98.Width = Telerik.Reporting.Drawing.Unit.Inch(2.5);
            this.textBox99.Width = Telerik.Reporting.Drawing.Unit.Inch(1.5);
            this.textBox100.Width = Telerik.Reporting.Drawing.Unit.Inch(1.2);
            this.textBox101.Width = Telerik.Reporting.Drawing.Unit.Inch(1.2);
            this.textBox102.Width = Telerik.Reporting.Drawing.Unit.Inch(1.2);
            this.textBox107.Width = Telerik.Reporting.Drawing.Unit.Inch(1);
            this.textBox105.Width = Telerik.Reporting.Drawing.Unit.Inch(1.2);
            this.textBox103.Width = Telerik.Reporting.Drawing.Unit.Inch(1.2);

            this.textBox134.Width = Telerik.Reporting.Drawing.Unit.Inch(1.5);
            this.textBox135.Width = Telerik.Reporting.Drawing.Unit.Inch(2.5);
            this.textBox111.Width = Telerik.Reporting.Drawing.Unit.Inch(1.2);
            this.textBox136.Width = Telerik.Reporting.Drawing.Unit.Inch(1.2);
            this.textBox137.Width = Telerik.Reporting.Drawing.Unit.Inch(1.2);
            this.textBox138.Width = Telerik.Reporting.Drawing.Unit.Inch(1);
            this.textBox139.Width = Telerik.Reporting.Drawing.Unit.Inch(1.2);
            this.textBox140.Width = Telerik.Reporting.Drawing.Unit.Inch(1.2);

            this.textBox148.Width = Telerik.Reporting.Drawing.Unit.Inch(1.5);
            this.textBox149.Width = Telerik.Reporting.Drawing.Unit.Inch(2.5);
            this.textBox113.Width = Telerik.Reporting.Drawing.Unit.Inch(1.2);
            this.textBox150.Width = Telerik.Reporting.Drawing.Unit.Inch(1.2);
            this.textBox151.Width = Telerik.Reporting.Drawing.Unit.Inch(1.2);
            this.textBox152.Width = Telerik.Reporting.Drawing.Unit.Inch(1);
            this.textBox153.Width = Telerik.Reporting.Drawing.Unit.Inch(1.2);
            this.textBox154.Width = Telerik.Reporting.Drawing.Unit.Inch(1.2);

            this.textBox122.Width = Telerik.Reporting.Drawing.Unit.Inch(1.5);
            this.textBox123.Width = Telerik.Reporting.Drawing.Unit.Inch(2.5);
            this.textBox124.Width = Telerik.Reporting.Drawing.Unit.Inch(1.2);
            this.textBox125.Width = Telerik.Reporting.Drawing.Unit.Inch(1.2);
            this.textBox131.Width = Telerik.Reporting.Drawing.Unit.Inch(1.2);
            this.textBox155.Width = Telerik.Reporting.Drawing.Unit.Inch(1);
            this.textBox156.Width = Telerik.Reporting.Drawing.Unit.Inch(1.2);
            this.textBox157.Width = Telerik.Reporting.Drawing.Unit.Inch(1.2);

            // These rows also total 11 inches: 7 + 2 + 2 for textBox165 to textBox167, and 1.5 +
            // 5.9 + 1.2 + 1.2 + 1.2 for the employee header row beginning at textBox109.
            this.textBox165.Width = Telerik.Reporting.Drawing.Unit.Inch(7);
            this.textBox166.Width = Telerik.Reporting.Drawing.Unit.Inch(2);
            this.textBox167.Width = Telerik.Reporting.Drawing.Unit.Inch(2);
            this.textBox109.Width = Telerik.Reporting.Drawing.Unit.Inch(1.5);
            this.textBox161.Width = Telerik.Reporting.Drawing.Unit.Inch(5.9);
            this.textBox164.Width = Telerik.Reporting.Drawing.Unit.Inch(1.2);
            this.textBox163.Width = Telerik.Reporting.Drawing.Unit.Inch(1.2);
            this.textBox162.Width = Telerik.Reporting.Drawing.Unit.Inch(1.2);

            // The theme page rows repeat the 7 + 2 + 2 split, which also comes to 11 inches.
            this.textBox199.Width = Telerik.Reporting.Drawing.Unit.Inch(7);
            this.textBox200.Width = Telerik.Reporting.Drawing.Unit.Inch(2);
            this.textBox201.Width = Telerik.Reporting.Drawing.Unit.Inch(2);
        }

        /// <summary>
        /// Sets the customer logo picture box from a path supplied by the static helper.
        /// </summary>
        private void InitCustomerLogo()
        {
            try
            {
                var logoPath = Dorneno.Kcs.Reports.DataSource.Helper.GetCustomerLogoPath();
                // A null or empty path leaves the picture box value as it is, so the report is
                // built without a logo.
                if (!string.IsNullOrEmpty(logoPath))
                {
                   customerLogoPictureBox.Value = logoPath;
                }
            }
            catch (Exception ex)
            {
                // Any exception from looking up or assigning the path is logged and swallowed, so
                // a logo problem never stops the constructor from finishing the Init and Draw
                // steps that come after it.
                logger.Error(ex);
            }
        }
    }
}
