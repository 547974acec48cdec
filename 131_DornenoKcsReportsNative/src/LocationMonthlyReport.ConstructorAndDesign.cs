/*
 * Builds the monthly location report on a Telerik report: the constructor fetches the month's
 * data, then runs a fixed chain of setup steps on the designer controls, then binds data and draws
 * the phone-metric and cases/documents tables. InitializeDesign creates one shared color palette
 * and four conditional formatting rules, which are keyed on the data fields IsLocation and
 * IsEmployee, and attaches them to hand-picked groups of textboxes and graphs. It also fills two
 * pools of reusable textboxes that, together with two counters, are state kept on the instance for
 * the table-drawing steps. InitializeComponentWidth then forces fixed widths and sizes over the
 * designer layout, and InitCustomerLogo loads an optional logo without letting a failure stop
 * construction.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using log4net;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;
using Dorneno.Kcs.Reports.Dtos;
using Dorneno.Kcs.Reports.DataSource;

namespace Dorneno.Kcs.Reports.Native
{
    /// <summary>
    /// Monthly Location report with stand alone header, KPI and charts 
    /// </summary>    
    public partial class LocationMonthlyReport : Telerik.Reporting.Report
    {
        // Counters for how many textboxes were used
        private int textBoxHeaderCounter = 1;
        /// <summary>
        /// Both counters start at 1 rather than 0 and, like the two pools below, live on the
        /// instance, so they carry across the table-drawing calls made at the end of the
        /// constructor.
        /// </summary>
        private int textboxRowdataCounter = 1;

        // Used to reuse textBoxes instead of instantiating new ones
        private List<TextBox> textboxHeaderList = new List<TextBox>();
        /// <summary>
        /// Each pool ends up with 2999 boxes, because the loop in InitializeDesign runs x from 1 to
        /// 2999. That is 5998 textboxes created per report instance, however many the tables
        /// actually use.
        /// </summary>
        private List<TextBox> textboxRowDataList = new List<TextBox>();

        /// <summary>
        /// The order of calls matters: data is fetched first, then the designer controls are
        /// created and styled, then sized, and only after InitDataSource are the two tables drawn.
        /// The role argument defaults to null and is passed through unchanged to GetMonthlyData.
        /// </summary>
        public LocationMonthlyReport(ReportSettings settings, DateTime startDate, DateTime endDate, string role = null)
        {
            // The builder receives the date range twice, as properties here and again as arguments
            // of GetMonthlyData on the next line.
            reportDataBuilder = new LocationReportDataBuilder() { StartDate = startDate, EndDate = endDate };

            // A null settings argument throws a NullReferenceException here, before any control
            // exists. IncludeWeekend is read from the static HandlerSettings, not from the
            // settings argument.
            monthlyReportDataSource = reportDataBuilder.GetMonthlyData(startDate, endDate, settings.DepartmentName, settings.ReportSetting, HandlerSettings.IncludeWeekend, role, settings.LocalGroup);
            reportSettings = settings;
            Helper.SetHolidayList();

            // InitializeComponent must run before every later step, because each of them
            // dereferences the designer-created fields such as textBox56, the panels and the
            // graphs.
            InitializeComponent();
            // This must precede the table drawing because it is what fills textboxHeaderList and
            // textboxRowDataList.
            InitializeDesign();

            InitializeComponentWidth();
            InitializeUILabels();
            InitializeUIVisibility();
            // A failure while loading the logo is caught and logged inside this call, so
            // construction still continues to the data source and the tables.
            InitCustomerLogo();

            // Set the reportsource
            InitDataSource();
            // The tables are drawn only after InitDataSource, so they work on the data already
            // fetched into monthlyReportDataSource.
            DrawPhoneMetricTable();
            DrawCasesDocumentsTable();
        }

        /// <summary>
        /// Customizes the design of the report
        /// </summary>
        private void InitializeDesign()
        {
            // There are fourteen colors, and they are added in a fixed order. A single palette
            // instance is later assigned to all eight graphs in colorPaletteGraphList, so those
            // graphs share one color sequence.
            colorPalette = new ColorPalette();

            // The color scheme or palete for the graphs
            colorPalette.Colors.Add(Color.SteelBlue);
            colorPalette.Colors.Add(Color.Firebrick);
            colorPalette.Colors.Add(Color.Teal);
            colorPalette.Colors.Add(Color.DarkGray);
            colorPalette.Colors.Add(Color.PowderBlue);
            colorPalette.Colors.Add(Color.Chocolate);
            colorPalette.Colors.Add(Color.IndianRed);
            colorPalette.Colors.Add(Color.Turquoise);
            colorPalette.Colors.Add(Color.Peru);
            colorPalette.Colors.Add(Color.DarkKhaki);
            colorPalette.Colors.Add(Color.LightSeaGreen);
            colorPalette.Colors.Add(Color.Lavender);
            colorPalette.Colors.Add(Color.CadetBlue);
            colorPalette.Colors.Add(Color.LightCoral);

            /* To be used in the ConditionalFormating property of the header textboxes (not the key value pairs)
             * for formatting purposes: 
             * - Location color for the col headers
             * - Employee color for col headers in the Emploeyee report
             * - White 
             */
            formattingRule = new Telerik.Reporting.Drawing.FormattingRule();
            // The rule applies only to rows whose IsLocation field equals True. Such header cells
            // get an AliceBlue background in bold Century Gothic.
            formattingRule.Filters.Add(new Telerik.Reporting.Filter("= Fields.IsLocation", FilterOperator.Equal, "= True"));
            formattingRule.Style.BackgroundColor = Color.AliceBlue;
            formattingRule.Style.Font.Bold = true;
            formattingRule.Style.Font.Name = "Century Gothic";

            formattingRuleBlank = new Telerik.Reporting.Drawing.FormattingRule();
            // This uses the same IsLocation filter, but the text color equals the background
            // color. Any content in these cells is therefore painted invisibly, leaving a solid
            // AliceBlue block.
            formattingRuleBlank.Filters.Add(new Telerik.Reporting.Filter("= Fields.IsLocation", FilterOperator.Equal, "= True"));
            formattingRuleBlank.Style.BackgroundColor = Color.AliceBlue;
            formattingRuleBlank.Style.Color = Color.AliceBlue;

            employeeFormattingRule = new Telerik.Reporting.Drawing.FormattingRule();
            // This is the employee counterpart of the location rule, triggered by IsEmployee and
            // using LightGray instead of AliceBlue.
            employeeFormattingRule.Filters.Add(new Telerik.Reporting.Filter("= Fields.IsEmployee", FilterOperator.Equal, "= True"));
            employeeFormattingRule.Style.BackgroundColor = Color.LightGray;
            employeeFormattingRule.Style.Font.Bold = true;
            employeeFormattingRule.Style.Font.Name = "Century Gothic";

            employeeFormattingRuleBlank = new Telerik.Reporting.Drawing.FormattingRule();
            // As with the blank location rule, text and background are both LightGray, so matching
            // cells show only the fill.
            employeeFormattingRuleBlank.Filters.Add(new Telerik.Reporting.Filter("= Fields.IsEmployee", FilterOperator.Equal, "= True"));
            employeeFormattingRuleBlank.Style.BackgroundColor = Color.LightGray;
            employeeFormattingRuleBlank.Style.Color = Color.LightGray;
            
            /*
             * Use lists so that we dont need to click each single textbox on the designer 
             */
            employeeHeaderTextBoxList = new List<TextBox>() { this.textBox109, this.textBox164, this.textBox162 };
            // textBox161 and textBox163 are also listed in blankHeaderTextBoxList. They therefore
            // carry both blank rules, one keyed on IsLocation and one on IsEmployee.
            employeeBlankHeaderTextBoxList = new List<TextBox>() { this.textBox161, this.textBox163 };

            // textBox109 is also in headerTextBoxList, and textBox164 and textBox162 are also in
            // blankHeaderTextBoxList. Each of these boxes ends up with one location-keyed rule and
            // one employee-keyed rule.
            employeeHeaderTextBoxList.ForEach(tb => 
                {
                    tb.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] { employeeFormattingRule });
                }
            );
            employeeBlankHeaderTextBoxList.ForEach(tb =>
                {
                // AddRange appends to the existing ConditionalFormatting collection. Running this
                // setup twice on the same controls would attach the rule twice.
                tb.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] { employeeFormattingRuleBlank });
            }
            );

            // South side of header
            verticalTextBoxList = new List<TextBox>() { textBox56, textBox57, textBox59, textBox60, textBox63, textBox65, textBox71, textBox72 };

            // North side
            headerTextBoxList = new List<TextBox>() { textBox86, textBox126, textBox141, textBox174, textBox109, textBox190 };

            // Colors textBox that will use the alies background color
            blankHeaderTextBoxList = new List<TextBox>() { textBox97, textBox96, textBox93, textBox92, textBox108, textBox106, textBox104, textBox127, textBox128, textBox110, textBox112, textBox129, textBox130, textBox132, textBox133, textBox142, textBox143, textBox144, textBox145, textBox146, textBox147, textBox178, textBox176, textBox164, textBox162, textBox161, textBox163, textBox196, textBox198 };

            // Only these eight graphs get the shared palette. Other graphs such as
            // grphContactsPerChannel keep whatever coloring the designer gave them.
            colorPaletteGraphList = new List<Telerik.Reporting.Graph>() { grphContactsPerDay, grphHandlingTimePhone1, grphHandlingTimeEmail1, grphPopularProducts, grphUnsuccessfulProduct, grphPopularFaqs, grphPopularThemepages, grphHandlingTimeSocialMedia1 };

            // Make the vertical text readable by turning the text 90 degress
            verticalTextBoxList.ForEach(tb => { tb.Angle = 270; });

            // Used to select graph whose style requires a uniform color palette
            colorPaletteGraphList.ForEach(grph =>
            {
                // Every graph receives the same ColorPalette object, not a copy. Changing
                // colorPalette after this point therefore affects all eight graphs.
                grph.ColorPalette = colorPalette;
            }
            );

            // Add the conditional formatting to change the color of the headers
            headerTextBoxList.ForEach(tb => { tb.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] { formattingRule }); }
            );

            // This covers 29 textboxes, which get the AliceBlue blank rule so that they read as
            // filled header space on location rows.
            blankHeaderTextBoxList.ForEach(tb => { tb.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] { formattingRuleBlank }); }
            );
            // Pre-create the textboxes that are reused for headers and row data
            for (int x = 1; x < 3000; x++)
            {
                // Header and row-data boxes are created in pairs within one loop, so the two pools
                // always have equal length.
                textboxHeaderList.Add(new TextBox());
                textboxRowDataList.Add(new TextBox());
            }
        }

        /// <summary>
        /// Due to the complexity, widths are changed manually in the initialize components method
        /// </summary>
        private void InitializeComponentWidth()
        {
            // Changing this value could result in unchecking the autosize..
            const int marginDistance = 28;

            // Header textbox
            Unit marginDistanceUnit = new Unit((double)marginDistance, UnitType.Cm);
            // 28 cm is about 11.02 in. This is just wider than the 11.0 in that most of the fixed
            // column rows further down add up to, so those rows fit inside these panels.
            pnlHeader.Width = marginDistanceUnit;

            // Contactos Por Dia
            panelContactsPerDay.Width = marginDistanceUnit;
            txtContactsPerDayDescription.Width = marginDistanceUnit;

            // Canales De Contacto
            panelContactsPerChannel.Width = marginDistanceUnit;
            txtContactsPerChannelDescription.Width = marginDistanceUnit;
            // Graphs, panels and their description textboxes all get the same 28 cm width, so each
            // section lines up at the same right edge.
            grphContactsPerChannel.Width = marginDistanceUnit;

            // Contactos Por Handling
            panelContactsPerHandling.Width = marginDistanceUnit;
            txtContactsPerHandlingDescription.Width = marginDistanceUnit;
            grphContactsPerHandling.Width = marginDistanceUnit;

            /* Telefono */
            panelPhone.Width = marginDistanceUnit;
            txtHandlingTimePhoneDescription.Width = marginDistanceUnit;
            txtPhoneMetricDescription.Width = marginDistanceUnit;

            // Handling Time
            panelHandlingTimePhone.Width = marginDistanceUnit;
            grphHandlingTimePhone.Width = marginDistanceUnit;

            /* INTERNAL - Mail & Chat */
            panelEmail.Width = marginDistanceUnit;
            txtHandlingTimeEmailDescription.Width = marginDistanceUnit;
            txtEmailDescription.Width = marginDistanceUnit;

            panelHandlingTimeEmail.Width = marginDistanceUnit;
            grphHandlingTimeEmail.Width = marginDistanceUnit;

            /* Contactos Por Pregunta & Antwoorden */
            panelContactsPerQuestionAnswer.Width = marginDistanceUnit;
            txtContactsPerQuestionAnswerDescription.Width = marginDistanceUnit;
            txtContactsPerQuestionTitle.Width = marginDistanceUnit;
            txtContactsPerAnswerTitle.Width = marginDistanceUnit;
            txtContactsPerRoleTitle.Width = marginDistanceUnit;
            tblContactsPerQuestion.Width = marginDistanceUnit;
            tblContactsPerAnswer.Width = marginDistanceUnit;
            tblContactsPerRole.Width = marginDistanceUnit;

            /* CallBacks */
            panelCallbackNotes.Width = marginDistanceUnit;
            txtCallbackNotesDescription.Width = marginDistanceUnit;
            // Callback, cases, social media, FAQ, theme-page and employee sections follow the same
            // pattern: every panel, description, graph and table listed is set to the shared 28 cm
            // unit.
            grphTasksStatusCount.Width = marginDistanceUnit;
            panelCallbackNotesAverageHandlingTime.Width = marginDistanceUnit;
            txtCallbackNotesAverageHandlingTimeDescription.Width = marginDistanceUnit;
            panelCallbackFailedAttempts.Width = marginDistanceUnit;
            txtCallbackFailedAttemptsDescription.Width = marginDistanceUnit;
            tblCallbackFailedAttempts.Width = marginDistanceUnit;

            /* Cases & Documents*/
            panelTotalCreatedCasesDocuments.Width = marginDistanceUnit;
            txtTotalCreatedCasesDocumentsDescription.Width = marginDistanceUnit;
            grphCreatedCasesDocumentsCount.Width = marginDistanceUnit;

            /* Social Media*/
            panelPopularProducts.Width = marginDistanceUnit;
            txtPopularProductsDescription.Width = marginDistanceUnit;
            grphHandlingTimeSocialMedia.Width = marginDistanceUnit;
            grphPopularProducts.Width = marginDistanceUnit;

            panelUnsuccessfulProductAttempts.Width = marginDistanceUnit;
            txtUnsuccessfulProductDescription.Width = marginDistanceUnit;
            grphUnsuccessfulProduct.Width = marginDistanceUnit;

            /* FAQ*/
            panelPopularFaq.Width = marginDistanceUnit;
            txtPopularFaqDescription.Width = marginDistanceUnit;
            grphPopularFaqs.Width = marginDistanceUnit;

            /* Thema */
            panelPopularThemepage.Width = marginDistanceUnit;
            txtPopularThemepagesDescription.Width = marginDistanceUnit;
            grphPopularThemepages.Width = marginDistanceUnit;

            panelEmployeeSummary.Width = marginDistanceUnit;
            txtEmployeeSummaryDescription.Width = marginDistanceUnit;
            tblEmployeeSummary.Width = marginDistanceUnit;

            txtProductWiseEmployeeSummaryDescription.Width = marginDistanceUnit;
            tblProductWiseEmployeeSummary.Width = marginDistanceUnit;

            txtQuestionWiseEmployeeSummaryDescription.Width = marginDistanceUnit;
            tblQuestionWiseEmployeeSummary.Width = marginDistanceUnit;

            txtThemepageWiseEmployeeSummaryDescription.Width = marginDistanceUnit;
            txtQuestionAnswerWiseEmployeeSummaryDescription.Width = marginDistanceUnit;
            tblThemepageWiseEmployeeSummary.Width = marginDistanceUnit;
            tblQuestionAnswerWiseEmployeeSummary.Width = marginDistanceUnit;

            tblQuestionWiseAnswerSummary.Width = marginDistanceUnit;

            tblCallbackNotesAverageHandlingTime.Width = marginDistanceUnit;
            txtQuestionWiseAnswerSummaryDescription.Width = marginDistanceUnit;

            tblContactChannelWiseAnswer.Width = marginDistanceUnit;

            // shape21 and shape24 are not in this list, so they keep their designer widths.
            shape1.Width = marginDistanceUnit;
            shape2.Width = marginDistanceUnit;
            shape3.Width = marginDistanceUnit;
            shape4.Width = marginDistanceUnit;
            shape5.Width = marginDistanceUnit;
            shape6.Width = marginDistanceUnit;
            shape7.Width = marginDistanceUnit;
            shape8.Width = marginDistanceUnit;
            shape9.Width = marginDistanceUnit;
            shape10.Width = marginDistanceUnit;
            shape11.Width = marginDistanceUnit;
            shape12.Width = marginDistanceUnit;
            shape13.Width = marginDistanceUnit;
            shape14.Width = marginDistanceUnit;
            shape15.Width = marginDistanceUnit;
            shape16.Width = marginDistanceUnit;
            shape17.Width = marginDistanceUnit;
            shape18.Width = marginDistanceUnit;
            shape19.Width = marginDistanceUnit;
            shape20.Width = marginDistanceUnit;
            shape22.Width = marginDistanceUnit;
            shape23.Width = marginDistanceUnit;
            shape25.Width = marginDistanceUnit;

            // Only height is forced on these two graphs. Their width is not set here, unlike
            // grphHandlingTimePhone and grphHandlingTimeEmail.
            grphHandlingTimePhone1.Height = new Unit(10d, UnitType.Cm);
            grphHandlingTimeEmail1.Height = new Unit(10d, UnitType.Cm);

            // Keep all the vertical headers the same size
            textBox57.Size = new SizeU(Unit.Inch(2.5), Unit.Inch(0.95));
            // Each vertical header from verticalTextBoxList is paired with an unrotated companion
            // of the same width. The rotated box is 0.95 in tall and its companion 0.4 in, in four
            // 2.5 in pairs (57/58, 60/61, 65/66, 72/73) and four 0.65 in pairs (56/46, 59/41,
            // 63/62, 71/70).
            textBox58.Size = new SizeU(Unit.Inch(2.5), Unit.Inch(0.4));

            textBox56.Size = new SizeU(Unit.Inch(0.65), Unit.Inch(0.95));
            textBox46.Size = new SizeU(Unit.Inch(0.65), Unit.Inch(0.4));

            textBox60.Size = new SizeU(Unit.Inch(2.5), Unit.Inch(0.95));
            textBox61.Size = new SizeU(Unit.Inch(2.5), Unit.Inch(0.4));

            textBox59.Size = new SizeU(Unit.Inch(0.65), Unit.Inch(0.95));
            textBox41.Size = new SizeU(Unit.Inch(0.65), Unit.Inch(0.4));

            textBox65.Size = new SizeU(Unit.Inch(2.5), Unit.Inch(0.95));
            textBox66.Size = new SizeU(Unit.Inch(2.5), Unit.Inch(0.4));

            textBox63.Size = new SizeU(Unit.Inch(0.65), Unit.Inch(0.95));
            textBox62.Size = new SizeU(Unit.Inch(0.65), Unit.Inch(0.4));

            textBox72.Size = new SizeU(Unit.Inch(2.5), Unit.Inch(0.95));
            textBox73.Size = new SizeU(Unit.Inch(2.5), Unit.Inch(0.4));

            textBox71.Size = new SizeU(Unit.Inch(0.65), Unit.Inch(0.95));
            textBox70.Size = new SizeU(Unit.Inch(0.65), Unit.Inch(0.4));

            // This row adds up to 2.5 + 1.5 + 1.2 × 5 + 1.0 = 11.0 in, or 27.94 cm, which fits the
            // 28 cm panels.
            textBox98.Width =Unit.Inch(2.5);
            textBox99.Width = Unit.Inch(1.5);
            textBox100.Width = Unit.Inch(1.2);
            textBox101.Width = Unit.Inch(1.2);
            textBox102.Width = Unit.Inch(1.2);
            textBox107.Width = Unit.Inch(1.0);
            textBox105.Width = Unit.Inch(1.2);
            textBox103.Width = Unit.Inch(1.2);

            // Here the 1.5 in column comes first and the 2.5 in column second, the reverse of the
            // row above. The total is still 11.0 in, and the next two rows repeat this pattern.
            textBox134.Width = Unit.Inch(1.5);
            textBox135.Width = Unit.Inch(2.5);
            textBox111.Width = Unit.Inch(1.2);
            textBox136.Width = Unit.Inch(1.2);
            textBox137.Width = Unit.Inch(1.2);
            textBox138.Width = Unit.Inch(1.0);
            textBox139.Width = Unit.Inch(1.2);
            textBox140.Width = Unit.Inch(1.2);

            textBox148.Width = Unit.Inch(1.5);
            textBox149.Width = Unit.Inch(2.5);
            textBox113.Width = Unit.Inch(1.2);
            textBox150.Width = Unit.Inch(1.2);
            textBox151.Width = Unit.Inch(1.2);
            textBox152.Width = Unit.Inch(1.0);
            textBox153.Width = Unit.Inch(1.2);
            textBox154.Width = Unit.Inch(1.2);

            textBox122.Width = Unit.Inch(1.5);
            textBox123.Width = Unit.Inch(2.5);
            textBox124.Width = Unit.Inch(1.2);
            textBox125.Width = Unit.Inch(1.2);
            textBox131.Width = Unit.Inch(1.2);
            
            // Together with textBox122 through textBox131 above, these complete another 11.0 in
            // row.
            textBox155.Width = Unit.Inch(1.0);
            textBox156.Width = Unit.Inch(1.2);
            textBox157.Width = Unit.Inch(1.2);

            // This row is 7 + 2 + 2 + 1.5 = 12.5 in, wider than the 28 cm panels. textBox109 is
            // also an employee header that carries both the location and the employee rules.
            textBox165.Width = Unit.Inch(7);
            textBox166.Width = Unit.Inch(2);
            textBox167.Width = Unit.Inch(2);
            textBox109.Width = Unit.Inch(1.5);

            // These four blank and employee header boxes sum to 5.9 + 1.2 × 3 = 9.5 in.
            textBox161.Width = Unit.Inch(5.9);
            textBox164.Width = Unit.Inch(1.2);
            textBox163.Width = Unit.Inch(1.2);
            textBox162.Width = Unit.Inch(1.2);

            // This row is 7 + 2 + 2 = 11.0 in, the same total as the main column rows.
            textBox199.Width = Unit.Inch(7);
            textBox200.Width = Unit.Inch(2);
            textBox201.Width = Unit.Inch(2);
        }

        /// <summary>
        /// Initializes the customer logo used in the report
        /// </summary>
        private void InitCustomerLogo()
        {
            // Set the logo
            try
            {
                // Any exception thrown while resolving the path falls through to the catch below.
                string customerLogoPath = Helper.GetCustomerLogoPath();
                // For a null or empty path the picture box keeps whatever value the designer gave
                // it.
                if (!string.IsNullOrEmpty(customerLogoPath))
                {
                    // The picture box's Value is assigned the path string itself, not loaded image
                    // data.
                    customerLogoPictureBox.Value = customerLogoPath;
                }
            }
            catch (System.Exception ex)
            {
                // The exception is only logged through the logger field, and the report is still
                // built without the logo.
                logger.Error(ex);
            }
        }
    }
}
