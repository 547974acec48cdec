/*
 * Builds a Telerik report for a date range: the constructor fetches quarterly data through a
 * LocationReportDataBuilder, keeps the settings, then runs a fixed series of setup steps.
 * InitializeDesign shares one color palette across several graphs and attaches conditional
 * formatting rules, keyed on the IsLocation and IsEmployee data fields, to header text boxes. It
 * also turns a set of text boxes vertical, widens some items when the range is longer than 242
 * days, and fills two lists with new TextBox instances. InitializeComponentWidth gives most
 * panels, descriptions, graphs, tables and shapes one 28 cm width and then fixes the sizes of
 * individual text boxes. InitCustomerLogo sets the logo picture from a helper-supplied path and
 * logs any failure instead of throwing.
 */
using Dorneno.Kcs.Reports.DataSource;
using NHibernate.Linq;
using System;
using System.Collections.Generic;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;

namespace Dorneno.Kcs.Reports.Native
{
    public partial class LocationQuarterlyReport : Telerik.Reporting.Report
    {
        private int textBoxHeaderCounter = 1;
        private int textboxRowdataCounter = 1;
        /// <summary>
        /// InitializeDesign adds 2999 blank TextBox objects to each of these lists.
        /// </summary>
        private List<TextBox> textboxHeaderList = new List<TextBox>();
        private List<TextBox> textboxRowDataList = new List<TextBox>();
        /// <summary>
        /// The order of calls matters. reportDataBuilder must exist before InitializeDesign, which
        /// reads its dates to choose the yearly layout. InitializeComponent must run before every
        /// step that touches designer controls. InitializeComponentWidth runs after
        /// InitializeDesign, so any size it sets overrides one set earlier. The optional role is
        /// passed unchanged to GetQuarterlyData.
        /// </summary>
        public LocationQuarterlyReport(ReportSettings settings, DateTime startDate, DateTime endDate, string role = null)
        {

            // StartDate and EndDate are stored on the builder as well as passed to
            // GetQuarterlyData; InitializeDesign reads the stored properties to decide whether the
            // report is yearly.
            reportDataBuilder = new LocationReportDataBuilder { StartDate = startDate, EndDate = endDate };
            quarterlyReportDataSource = reportDataBuilder.GetQuarterlyData(startDate, endDate, settings.DepartmentName,
                                                            settings.ReportSetting, HandlerSettings.IncludeWeekend, role, settings.LocalGroup);
            reportSettings = settings;
            Helper.SetHolidayList();
            // Creates the designer-declared controls (textBoxNN, panels, graphs) that all the
            // following steps reference.
            InitializeComponent();
            InitializeDesign();
            InitializeComponentWidth();
            InitializeUILabels();
            InitializeUIVisibility();
            InitCustomerLogo();
            InitDataSource();
            DrawPhoneMetricTable();
            DrawCasesDocumentsTable();
        }

        /// <summary>
        /// Applies shared styling. Each list is filled before its ForEach runs, so a control added
        /// to a list after that loop would get no styling.
        /// </summary>
        private void InitializeDesign()
        {
            // Fourteen colors in a fixed order, assigned below to every graph in
            // colorPaletteGraphList.
            colorPalette = new ColorPalette();
            colorPalette.Colors.Add(System.Drawing.Color.SteelBlue);
            colorPalette.Colors.Add(System.Drawing.Color.Firebrick);
            colorPalette.Colors.Add(System.Drawing.Color.Teal);
            colorPalette.Colors.Add(System.Drawing.Color.DarkGray);
            colorPalette.Colors.Add(System.Drawing.Color.PowderBlue);
            colorPalette.Colors.Add(System.Drawing.Color.Chocolate);
            colorPalette.Colors.Add(System.Drawing.Color.IndianRed);
            colorPalette.Colors.Add(System.Drawing.Color.Turquoise);
            colorPalette.Colors.Add(System.Drawing.Color.Peru);
            colorPalette.Colors.Add(System.Drawing.Color.DarkKhaki);
            colorPalette.Colors.Add(System.Drawing.Color.LightSeaGreen);
            colorPalette.Colors.Add(System.Drawing.Color.Lavender);
            colorPalette.Colors.Add(System.Drawing.Color.CadetBlue);
            colorPalette.Colors.Add(System.Drawing.Color.LightCoral);

            // Matches rows whose IsLocation field is true and shades them AliceBlue with bold
            // Century Gothic.
            formattingRule = new FormattingRule();
            formattingRule.Filters.Add(new Filter("= Fields.IsLocation", FilterOperator.Equal, "= True"));
            formattingRule.Style.BackgroundColor = System.Drawing.Color.AliceBlue;
            formattingRule.Style.Font.Bold = true;
            formattingRule.Style.Font.Name = "Century Gothic";

            // Same filter and background, but the text color equals the background, so the value
            // is hidden on location rows while the shading stays unbroken.
            formattingRuleBlank = new FormattingRule();
            formattingRuleBlank.Filters.Add(new Filter("= Fields.IsLocation", FilterOperator.Equal, "= True"));
            formattingRuleBlank.Style.BackgroundColor = System.Drawing.Color.AliceBlue;
            formattingRuleBlank.Style.Color = System.Drawing.Color.AliceBlue;

            /* formatting rules for NBS-24 */
            employeeFormattingRule = new FormattingRule();
            // Same pair of rules as for locations, keyed on IsEmployee and using LightGray.
            employeeFormattingRule.Filters.Add(new Filter("= Fields.IsEmployee", FilterOperator.Equal, "= True"));
            employeeFormattingRule.Style.BackgroundColor = System.Drawing.Color.LightGray;
            employeeFormattingRule.Style.Font.Bold = true;
            employeeFormattingRule.Style.Font.Name = "Century Gothic";

            employeeFormattingRuleBlank = new FormattingRule();
            employeeFormattingRuleBlank.Filters.Add(new Filter("= Fields.IsEmployee", FilterOperator.Equal, "= True"));
            employeeFormattingRuleBlank.Style.BackgroundColor = System.Drawing.Color.LightGray;
            employeeFormattingRuleBlank.Style.Color = System.Drawing.Color.LightGray;

            // textBox109 also appears in headerTextBoxList, and textBox164, textBox162, textBox161
            // and textBox163 appear in blankHeaderTextBoxList. These boxes therefore get an
            // employee rule here and a location rule later, with the employee rule added first.
            employeeHeaderTextBoxList = new List<TextBox>()
            {
                textBox109,
                textBox164,
                textBox162,
            };

            employeeBlankHeaderTextBoxList = new List<TextBox>()
            {
                textBox161,
                textBox163
            };

            employeeHeaderTextBoxList.ForEach(tb =>
            {
                tb.ConditionalFormatting.AddRange(new[] { employeeFormattingRule });
            });

            employeeBlankHeaderTextBoxList.ForEach(tb =>
            {
                tb.ConditionalFormatting.AddRange(new[] { employeeFormattingRuleBlank });
            });

            // Text boxes rotated by the ForEach further down; the yearly branch appends three more
            // before that loop runs.
            verticalTextBoxList = new List<TextBox>()
            {
                textBox56,
                textBox57,
                textBox59,
                textBox60,
                textBox63,
                textBox65,
                textBox71,
                textBox72
            };

            headerTextBoxList = new List<TextBox>()
            {
                textBox86,
                textBox126,
                textBox141,
                textBox174,
                textBox109,
                textBox190
            };

            blankHeaderTextBoxList = new List<TextBox>()
            {
                textBox97,
                textBox96,
                textBox93,
                textBox92,
                textBox108,
                textBox106,
                textBox104,
                textBox127,
                textBox128,
                textBox110,
                textBox112,
                textBox129,
                textBox130,
                textBox132,
                textBox133,
                textBox142,
                textBox143,
                textBox144,
                textBox145,
                textBox146,
                textBox147,
                textBox178,
                textBox176,
                textBox164,
                textBox162,
                textBox161,
                textBox163,
                textBox196,
                textBox198
            };

            colorPaletteGraphList = new List<Graph>()
            {
                grphContactsPerDay,
                grphHandlingTimePhone1,
                grphHandlingTimeEmail1,
                grphPopularProducts,
                grphUnsuccessfulProduct,
                grphPopularFaqs,
                grphPopularThemepages,
                grphHandlingTimeSocialMedia1
            };


            // Subtract(...).Days counts whole days. For example, Jan 1 to Dec 31 of a non-leap
            // year is 364 days and gives a yearly report, while Jan 1 to Mar 31 is 89 days and
            // does not. In a non-leap year, Jan 1 to Sep 1 (243 days) is the first end date that
            // qualifies.
            if (reportDataBuilder != null && reportDataBuilder.EndDate.Subtract(reportDataBuilder.StartDate).Days > 242)
            {
                isYearlyReport = true;

                verticalTextBoxList.AddRange(new List<TextBox>()
                {
                    textBox1,
                    textBox53,
                    textBox67
                });

                // In the yearly layout the three extra boxes get the same 0.65 × 0.95 in size that
                // InitializeComponentWidth gives the other narrow vertical headers, such as
                // textBox56.
                textBox1.Size = textBox53.Size = textBox67.Size = new SizeU(Unit.Inch(0.65), Unit.Inch(0.95));
                textBox9.Width = Unit.Inch(0.65);
                textBox51.Width = textBox52.Width = Unit.Inch(0.65);

                // These three graphs are not in InitializeComponentWidth's 28 cm list, so they are
                // widened only for yearly reports and otherwise keep their designer width.
                grphContactsPerDay.Width = Unit.Cm(28);
                grphHandlingTimePhone1.Width = Unit.Cm(28);
                grphHandlingTimeEmail1.Width = Unit.Cm(28);
            }

            verticalTextBoxList.ForEach(tb =>
            {
                // An angle of 270 degrees turns the text to read from bottom to top.
                tb.Angle = 270;
            });

            colorPaletteGraphList.ForEach(grph =>
            {
                grph.ColorPalette = colorPalette;
            });

            headerTextBoxList.ForEach(tb =>
            {
                tb.ConditionalFormatting.AddRange(new[] { formattingRule });
            });

            blankHeaderTextBoxList.ForEach(tb =>
            {
                tb.ConditionalFormatting.AddRange(new[] { formattingRuleBlank });
            });

            // The loop runs for i = 1 through 2999, adding 2999 boxes to each list. They are not
            // attached to any report item here.
            for (int i = 1; i < 3000; i++)
            {
                textboxHeaderList.Add(new TextBox());
                textboxRowDataList.Add(new TextBox());
            }
        }

        /// <summary>
        /// Sets layout sizes. Because this runs after InitializeDesign, its values win wherever
        /// both set the same control.
        /// </summary>
        private void InitializeComponentWidth()
        {
            // The chained assignment below evaluates right to left, so every listed control
            // receives this same 28 cm value.
            var standardWidthUnit = new Unit(28, UnitType.Cm);

            pnlHeader.Width =
            panelContactsPerDay.Width =
            txtContactsPerDayDescription.Width =
            panelContactsPerChannel.Width =
            txtContactsPerChannelDescription.Width =
            grphContactsPerChannel.Width =
            panelContactsPerHandling.Width =
            txtContactsPerHandlingDescription.Width =
            grphContactsPerHandling.Width =
            panelPhone.Width =
            txtHandlingTimePhoneDescription.Width =
            txtPhoneMetricDescription.Width =
            panelHandlingTimePhone.Width =
            grphHandlingTimePhone.Width =
            panelEmail.Width =
            txtHandlingTimeEmailDescription.Width =
            txtEmailDescription.Width =
            panelHandlingTimeEmail.Width =
            grphHandlingTimeEmail.Width =
            grphHandlingTimeSocialMedia.Width =
            panelContactsPerQuestionAnswer.Width =
            txtContactsPerQuestionAnswerDescription.Width =
            txtContactsPerQuestionTitle.Width =
            txtContactsPerAnswerTitle.Width =
            txtContactsPerRoleTitle.Width =
            tblContactsPerQuestion.Width =
            tblContactsPerAnswer.Width =
            tblContactsPerRole.Width =
            panelCallbackNotes.Width =
            txtCallbackNotesDescription.Width =
            grphTasksStatusCount.Width =
            panelCallbackNotesAverageHandlingTime.Width =
            txtCallbackNotesAverageHandlingTimeDescription.Width =
            panelCallbackFailedAttempts.Width =
            txtCallbackFailedAttemptsDescription.Width =
            tblCallbackFailedAttempts.Width =
            panelTotalCreatedCasesDocuments.Width =
            txtTotalCreatedCasesDocumentsDescription.Width =
            grphCreatedCasesDocumentsCount.Width =
            panelPopularProducts.Width =
            txtPopularProductsDescription.Width =
            grphPopularProducts.Width =
            panelUnsuccessfulProductAttempts.Width =
            txtUnsuccessfulProductDescription.Width =
            grphUnsuccessfulProduct.Width =
            panelPopularFaq.Width =
            txtPopularFaqDescription.Width =
            grphPopularFaqs.Width =
            panelPopularThemepage.Width =
            txtPopularThemepagesDescription.Width =
            grphPopularThemepages.Width =
            panelEmployeeSummary.Width =
            txtEmployeeSummaryDescription.Width =
            tblEmployeeSummary.Width =
            txtProductWiseEmployeeSummaryDescription.Width =
            tblProductWiseEmployeeSummary.Width =
            txtQuestionWiseEmployeeSummaryDescription.Width =
            tblQuestionWiseEmployeeSummary.Width =
            txtThemepageWiseEmployeeSummaryDescription.Width =
            tblThemepageWiseEmployeeSummary.Width =
            tblQuestionWiseAnswerSummary.Width =
            tblCallbackNotesAverageHandlingTime.Width =
            txtQuestionWiseAnswerSummaryDescription.Width =
            txtQuestionAnswerWiseEmployeeSummaryDescription.Width =
            tblQuestionAnswerWiseEmployeeSummary.Width =
            tblContactChannelWiseAnswer.Width =
            shape1.Width =
            shape2.Width =
            shape3.Width =
            shape4.Width =
            shape5.Width =
            shape6.Width =
            shape7.Width =
            shape8.Width =
            shape9.Width =
            shape10.Width =
            shape11.Width =
            shape12.Width =
            shape13.Width =
            shape14.Width =
            shape15.Width =
            shape16.Width =
            shape17.Width =
            shape18.Width =
            shape19.Width =
            shape20.Width =
            shape22.Width =
            shape23.Width =
            shape25.Width
            = standardWidthUnit;

            // Height 
            grphHandlingTimePhone1.Height = grphHandlingTimeEmail1.Height = Unit.Cm(10);

            // Textbox sizes for handling time category time cases
            textBox57.Size = new SizeU(Unit.Inch(2.5), Unit.Inch(0.95));
            textBox58.Size = new SizeU(Unit.Inch(2.5), Unit.Inch(0.4));
            // All boxes sized 0.95 in tall here (textBox56, 57, 59, 60, 63, 65, 71 and 72) are the
            // ones InitializeDesign rotates. Each category block follows the same pattern: a 2.5
            // in wide pair and a 0.65 in wide pair, with heights 0.95 in and 0.4 in.
            textBox56.Size = new SizeU(Unit.Inch(0.65), Unit.Inch(0.95));
            textBox46.Size = new SizeU(Unit.Inch(0.65), Unit.Inch(0.4));

            // Textbox sizes for handling time category phone cases
            textBox60.Size = new SizeU(Unit.Inch(2.5), Unit.Inch(0.95));
            textBox61.Size = new SizeU(Unit.Inch(2.5), Unit.Inch(0.4));
            textBox59.Size = new SizeU(Unit.Inch(0.65), Unit.Inch(0.95));
            textBox41.Size = new SizeU(Unit.Inch(0.65), Unit.Inch(0.4));

            // Textbox sizes for handling time category email cases
            textBox65.Size = new SizeU(Unit.Inch(2.5), Unit.Inch(0.95));
            textBox66.Size = new SizeU(Unit.Inch(2.5), Unit.Inch(0.4));
            textBox63.Size = new SizeU(Unit.Inch(0.65), Unit.Inch(0.95));
            textBox62.Size = new SizeU(Unit.Inch(0.65), Unit.Inch(0.4));

            // Textbox sizes for handling time category SM
            textBox72.Size = new SizeU(Unit.Inch(2.5), Unit.Inch(0.95));
            textBox73.Size = new SizeU(Unit.Inch(2.5), Unit.Inch(0.4));
            textBox71.Size = new SizeU(Unit.Inch(0.65), Unit.Inch(0.95));
            textBox70.Size = new SizeU(Unit.Inch(0.65), Unit.Inch(0.4));

            // Textbox sizes for Location PDF 
            textBox98.Width = Unit.Inch(2.5);
            // Each of the four row groups in this block sums to 11 in. For the first: 2.5 + 1.5 +
            // 3 × 1.2 + 1 + 2 × 1.2 = 11. That is just under the 28 cm (about 11.02 in) panel
            // width.
            textBox99.Width = Unit.Inch(1.5);
            textBox100.Width = textBox101.Width = textBox102.Width = Unit.Inch(1.2);
            textBox107.Width = Unit.Inch(1);
            textBox105.Width = textBox103.Width = Unit.Inch(1.2);
            textBox134.Width = Unit.Inch(1.5);
            textBox135.Width = Unit.Inch(2.5);
            textBox111.Width = textBox136.Width = textBox137.Width = Unit.Inch(1.2);
            textBox138.Width = Unit.Inch(1);
            textBox139.Width = textBox140.Width = Unit.Inch(1.2);
            textBox148.Width = Unit.Inch(1.5);
            textBox149.Width = Unit.Inch(2.5);
            textBox113.Width = textBox150.Width = textBox151.Width = Unit.Inch(1.2);
            textBox152.Width = Unit.Inch(1);
            textBox153.Width = textBox154.Width = Unit.Inch(1.2);
            textBox122.Width = Unit.Inch(1.5);
            textBox123.Width = Unit.Inch(2.5);
            textBox124.Width = textBox125.Width = textBox131.Width = Unit.Inch(1.2);
            textBox155.Width = Unit.Inch(1);
            textBox156.Width = textBox157.Width = Unit.Inch(1.2);

            /* Textbox sizes for NBS-24 */
            textBox165.Width = Unit.Inch(7);
            // 7 + 2 + 2 = 11 in, matching the row groups above.
            textBox166.Width = textBox167.Width = Unit.Inch(2);

            /* Textbox sizes for NBS-24 1st column rows and columns*/
            textBox109.Width = Unit.Inch(1.5);
            // The Unit addition gives 5.9 in. textBox109 also carries the location and employee
            // header rules attached in InitializeDesign.
            textBox161.Width = Unit.Inch(4) + Unit.Inch(1.9);
            textBox164.Width = Unit.Inch(1.2);

            /* Textbox sizes for NBS-24 3rd row columns*/
            textBox163.Width = textBox162.Width = Unit.Inch(1.2);

            /* Textbox sizes for NBS-31 */
            textBox199.Width = Unit.Inch(7);
            // Uses the same 7 + 2 + 2 = 11 in split as the earlier pair.
            textBox200.Width = textBox201.Width = Unit.Inch(2);
        }

        /// <summary>
        /// Runs before InitDataSource. Because errors are only logged, the rest of the constructor
        /// still completes when the logo cannot be resolved.
        /// </summary>
        private void InitCustomerLogo()
        {
            try
            {
                string customerLogoPath = Helper.GetCustomerLogoPath();
                // A null or empty path leaves the picture box with its designer value.
                if (!string.IsNullOrEmpty(customerLogoPath))
                {
                    customerLogoPictureBox.Value = customerLogoPath;
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }
    }
}
