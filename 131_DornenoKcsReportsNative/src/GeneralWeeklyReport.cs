/*
 * Builds a weekly Telerik report whose header columns are switched on at run time from
 * configuration. The constructor stores the date range, settings and location, then runs the
 * designer setup before the column methods, because those methods write to designer text boxes.
 * The email and letter methods read up to five titles from XML held in a section setting, and the
 * productivity method reads up to five channel and five status names from Helper lists. Each title
 * fills one header box and makes that box and a paired box visible. Failures inside these methods
 * are logged and swallowed, so the report still builds with the design-time columns.
 */
using System;
using System.Linq;
using System.Xml;
using Dorneno.Kcs.Reports.DataSource;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;
using Dorneno.Kcs.Core.Global;
using log4net;

namespace Dorneno.Kcs.Reports.Native
{
    /// <summary>
    /// Generic Weekly Report.
    /// </summary>
    public partial class GeneralWeeklyReport : Telerik.Reporting.Report
    {
        /// <summary>
        /// One logger shared by all instances, named after the declaring type; every catch block
        /// below reports through it.
        /// </summary>
        private static ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Intenal construction to load the settings and build new report.
        /// </summary>
        /// <param name="settings">The report settings</param>
        /// <param name="startDate">Start date for the report</param>
        /// <param name="endDate">End date for the report</param>
        /// <param name="locationName">The location name</param>
        public GeneralWeeklyReport(ReportSettings settings, DateTime startDate, DateTime endDate, string locationName = null)
        {
            // The start and end dates go only to the data builder; this constructor does not check
            // that the start date comes before the end date.
            reportDataBuilder = new ReportDataBuilder() { StartDate = startDate, EndDate = endDate };
            reportSettings = settings;
            // Called before InitializeComponent, so it runs before any report item exists.
            Helper.SetHolidayList();
            location = locationName;
            // Must run before the column methods below, which set Value and Visible on text boxes
            // that this call creates.
            InitializeComponent();
            InitializeUILabels();
            InitializeUIVisibility();
            InitCustomerLogo();
            // The indexer lookups for "EMAILMETRIC" and "LETTERMETRIC" run here, outside the
            // methods' try blocks, so an error from the lookup is not caught by them.
            DynamicAddingEmailReportColumn(reportSettings.SectionSettings["EMAILMETRIC"]);
            DynamicAddingLetterReportColumn(reportSettings.SectionSettings["LETTERMETRIC"]);
            DynamicAddingEmployeeProductivityReportColumn();
        }


        /// <summary>
        /// Reads email answer titles from the section's Condition XML and shows one header column
        /// per title, by position. Only the first five nodes can be used, because the switch has no
        /// case beyond 5 and no default.
        /// </summary>
        private void DynamicAddingEmailReportColumn(ReportSectionSetting reportSectionSetting)
        {
            try
            {
                // A null or empty Condition leaves every email column as designed.
                if (!string.IsNullOrEmpty(reportSectionSetting.Condition))
                {
                    XmlDocument xmlDocument = new XmlDocument();
                    // The cleaned string is written back into the settings object, so later
                    // readers of this setting see the cleaned value, not the raw one.
                    reportSectionSetting.Condition = Helper.RemoveSpecialCharacter(reportSectionSetting.Condition);
                    // Malformed XML throws here; the catch below logs it and no email column is
                    // changed.
                    xmlDocument.LoadXml(reportSectionSetting.Condition);

                    // The path is relative to the document node, so the root element must be
                    // EmailAnswerTitles and its direct children EmailAnswerTitle.
                    XmlNodeList xNodeList =
                      xmlDocument.SelectNodes("EmailAnswerTitles/EmailAnswerTitle");

                    if (xNodeList != null && xNodeList.Count > 0)
                    {
                        // The loop index is 1-based to match the case labels, while the node list
                        // is indexed from 0.
                        for (int index = 1; index <= xNodeList.Count; index++)
                        {
                            // A missing or empty Title skips only that position and does not shift
                            // later titles. For nodes titled "A", "" and "C", textBox244 shows
                            // "A", textBox245 and textBox224 are left untouched, and textBox249
                            // shows "C".
                            if (xNodeList[index - 1].Attributes["Title"] != null &&
                                !string.IsNullOrEmpty(xNodeList[index - 1].Attributes["Title"].Value))
                            {
                                switch (index)
                                {
                                    case 1:
                                        // Each case pairs a header box that receives the title
                                        // with a second box that is only made visible. Nothing
                                        // here sets Visible to false, so unused positions keep
                                        // their designed visibility.
                                        textBox244.Value = (xNodeList[0].Attributes["Title"].Value);

                                        // Show column
                                        textBox244.Visible = true;
                                        textBox225.Visible = true;
                                        break;

                                    case 2:
                                        textBox245.Value = (xNodeList[1].Attributes["Title"].Value);

                                        // Show column
                                        textBox245.Visible = true;
                                        textBox224.Visible = true;
                                        break;

                                    case 3:
                                        textBox249.Value = (xNodeList[2].Attributes["Title"].Value);

                                        // Show column
                                        textBox249.Visible = true;
                                        textBox247.Visible = true;
                                        break;

                                    case 4:
                                        textBox246.Value = (xNodeList[3].Attributes["Title"].Value);

                                        // Show column
                                        textBox246.Visible = true;
                                        textBox223.Visible = true;
                                        break;

                                    case 5:
                                        textBox214.Value = (xNodeList[4].Attributes["Title"].Value);

                                        // Show column
                                        textBox214.Visible = true;
                                        textBox248.Visible = true;
                                        break;
                                }
                            }

                        }
                    }
                }


            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }

        }

        /// <summary>
        /// Shows up to five channel columns and then up to five status columns, using names from
        /// the Helper lists in their enumeration order.
        /// </summary>
        private void DynamicAddingEmployeeProductivityReportColumn()
        {
            try
            {
                // Values are taken with ElementAt on the Values collection, so column order
                // follows the collection's enumeration order.
                var channelList = Helper.GetChannelList();
                if (channelList.Any())
                {
                    // Count() is called on every loop pass, and items after the fifth fall through
                    // the switch with no effect.
                    for (int index = 1; index <= channelList.Count(); index++)
                    {
                        switch (index)
                        {
                            case 1:
                                // textBox282 gets the first channel name, and textBox259 is made
                                // visible beside it. The next four cases repeat this for the other
                                // positions.
                                textBox282.Value = (channelList.Values.ElementAt(0));

                                // Show column
                                textBox282.Visible = true;
                                textBox259.Visible = true;
                                break;

                            case 2:
                                textBox283.Value = (channelList.Values.ElementAt(1));

                                // Show column
                                textBox283.Visible = true;
                                textBox256.Visible = true;
                                break;

                            case 3:
                                textBox284.Value = (channelList.Values.ElementAt(2));

                                // Show column
                                textBox284.Visible = true;
                                textBox268.Visible = true;
                                break;

                            case 4:
                                textBox285.Value = (channelList.Values.ElementAt(3));

                                // Show column
                                textBox285.Visible = true;
                                textBox269.Visible = true;
                                break;

                            case 5:
                                textBox286.Value = (channelList.Values.ElementAt(4));

                                // Show column
                                textBox286.Visible = true;
                                textBox275.Visible = true;
                                break;
                        }
                    }
                }
                // The status part shares the channel part's try block, so an exception while
                // filling channel columns also skips every status column.
                var statusList = Helper.GetStatusList();
                if (statusList.Any())
                {
                    for (int index = 1; index <= statusList.Count(); index++)
                    {
                        switch (index)
                        {
                            case 1:
                                // The five status positions map to textBox270 to textBox274, each
                                // paired with its own box that is only made visible.
                                textBox270.Value = (statusList.Values.ElementAt(0));

                                // Show column
                                textBox270.Visible = true;
                                textBox257.Visible = true;
                                break;

                            case 2:
                                textBox271.Value = (statusList.Values.ElementAt(1));

                                // Show column
                                textBox271.Visible = true;
                                textBox263.Visible = true;
                                break;

                            case 3:
                                textBox272.Value = (statusList.Values.ElementAt(2));

                                // Show column
                                textBox272.Visible = true;
                                textBox262.Visible = true;
                                break;

                            case 4:
                                textBox273.Value = (statusList.Values.ElementAt(3));

                                // Show column
                                textBox273.Visible = true;
                                textBox261.Visible = true;
                                break;

                            case 5:
                                textBox274.Value = (statusList.Values.ElementAt(4));

                                // Show column
                                textBox274.Visible = true;
                                textBox264.Visible = true;
                                break;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }

        }

        /// <summary>
        /// Works like the email method, but takes titles from ReportAnswers/ReportAnswer nodes and
        /// fills the letter columns textBox347 to textBox351.
        /// </summary>
        private void DynamicAddingLetterReportColumn(ReportSectionSetting reportSectionSetting)
        {
            try
            {
                if (!string.IsNullOrEmpty(reportSectionSetting.Condition))
                {
                    XmlDocument xmlDocument = new XmlDocument();
                    // As with the email setting, the cleaned Condition replaces the stored one.
                    reportSectionSetting.Condition = Helper.RemoveSpecialCharacter(reportSectionSetting.Condition);
                    xmlDocument.LoadXml(reportSectionSetting.Condition);

                    XmlNodeList xNodeList =
                      xmlDocument.SelectNodes("ReportAnswers/ReportAnswer");

                    if (xNodeList != null && xNodeList.Count > 0)
                    {
                        // Positions are fixed: a node without a Title leaves its own column
                        // unchanged, and only the first five nodes are considered.
                        for (int index = 1; index <= xNodeList.Count; index++)
                        {
                            if (xNodeList[index - 1].Attributes["Title"] != null &&
                                !string.IsNullOrEmpty(xNodeList[index - 1].Attributes["Title"].Value))
                            {
                                switch (index)
                                {
                                    case 1:
                                        // textBox347 gets the title, and textBox341 is only made
                                        // visible. The next four cases repeat this pattern.
                                        textBox347.Value = (xNodeList[0].Attributes["Title"].Value);

                                        // Show column
                                        textBox347.Visible = true;
                                        textBox341.Visible = true;
                                        break;

                                    case 2:
                                        textBox348.Value = (xNodeList[1].Attributes["Title"].Value);

                                        // Show column
                                        textBox348.Visible = true;
                                        textBox340.Visible = true;
                                        break;

                                    case 3:
                                        textBox349.Value = (xNodeList[2].Attributes["Title"].Value);

                                        // Show column
                                        textBox349.Visible = true;
                                        textBox343.Visible = true;
                                        break;

                                    case 4:
                                        textBox350.Value = (xNodeList[3].Attributes["Title"].Value);

                                        // Show column
                                        textBox350.Visible = true;
                                        textBox339.Visible = true;
                                        break;

                                    case 5:
                                        textBox351.Value = (xNodeList[4].Attributes["Title"].Value);

                                        // Show column
                                        textBox351.Visible = true;
                                        textBox344.Visible = true;
                                        break;
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logging here keeps a bad letter configuration from stopping report construction.
                // Columns set before the failure stay set.
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Initializes the customer logo.
        /// </summary>
        private void InitCustomerLogo()
        {
            // Any exception from reading the logo path is logged, and the picture box keeps its
            // designed value.
            try
            {
                var customerLogoPath = Helper.GetCustomerLogoPath();
                // The picture box is only assigned when the path is non-empty, so a null or empty
                // path leaves the design-time image in place.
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
