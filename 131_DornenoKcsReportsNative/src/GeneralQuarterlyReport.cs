/*
 * Builds a Telerik quarterly report. The constructor stores the date range, settings and optional
 * location, runs the designer setup and then applies a fixed sequence of initialisers that adjust
 * the layout. Column titles for the email and letter sections are read from XML held in the
 * EMAILMETRIC and LETTERMETRIC section settings. The employee productivity titles come from the
 * channel and status lists returned by Helper. Each of these fills at most five fixed pairs of
 * text boxes: it sets a title on one box of the pair and makes both boxes visible. The column and
 * logo initialisers catch and log their own exceptions, so a bad setting leaves some columns
 * untouched rather than stopping construction.
 */
namespace Dorneno.Kcs.Reports.Native
{
    using System;
    using System.Linq;
    using Telerik.Reporting;
    using Telerik.Reporting.Drawing;
    using Dorneno.Kcs.Reports.DataSource;
    using System.Xml;
    using Dorneno.Kcs.SupportClasses.Aspose;
    using Dorneno.Kcs.Core.Global;
    using log4net;

    /// <summary>
    /// Summary description for KCS quarterly report.
    /// </summary>
    public partial class  GeneralQuarterlyReport : Telerik.Reporting.Report
    {
        /// <summary>
        /// One log4net logger is shared by every instance of this report; each catch block below
        /// writes the caught exception to it and then carries on.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof(GeneralQuarterlyReport));
        /// <summary>
        /// The dates only seed the ReportDataBuilder, and locationName defaults to null when the
        /// caller does not pass it. The settings object must contain EMAILMETRIC and LETTERMETRIC
        /// entries, because both are looked up by key at the end of the constructor.
        /// </summary>
        public GeneralQuarterlyReport(ReportSettings settings, DateTime startDate, DateTime endDate, string locationName = null)
        {
            // The builder is created with its start and end dates set in the initializer, so it
            // already carries the report period when later code uses it.
            this.reportDataBuilder = new ReportDataBuilder() { StartDate = startDate, EndDate = endDate };
            this.reportSettings = settings;
            Helper.SetHolidayList();
            this.location = locationName;
            //
            // Required for telerik Reporting designer support
            //
            InitializeComponent();

            // These calls set values and visibility on the report's controls, so they stay after
            // InitializeComponent. The three column builders each touch their own set of text
            // boxes, so their order among themselves does not change the result.
            InitializeUILabels();
            InitializeUIVisibility();
            InitCustomerLogo();
            DynamicAddingEmailReportColumn(this.reportSettings.SectionSettings["EMAILMETRIC"]);
            DynamicAddingLetterReportColumn(this.reportSettings.SectionSettings["LETTERMETRIC"]);
            DynamicAddingEmployeeProductivityReportColumn();
        }

        /// <summary>
        /// Reads EmailAnswerTitle nodes under an EmailAnswerTitles root from the setting's
        /// Condition XML and maps them by position onto five title boxes. For example, if there are
        /// three nodes and the second has an empty Title, node 1 fills textBox244 and shows it with
        /// textBox225. Node 2 is skipped, so textBox245 and textBox224 keep their designer
        /// visibility. Node 3 fills textBox249 and shows it with textBox247.
        /// </summary>
        private void DynamicAddingEmailReportColumn(ReportSectionSetting reportSectionSetting)
        {
            try
            {
                // A null or empty Condition leaves all email column boxes exactly as the designer
                // set them.
                if (!string.IsNullOrEmpty(reportSectionSetting.Condition))
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    // With no resolver, LoadXml does not fetch external resources such as DTDs
                    // that the text refers to.
                    xmlDoc.XmlResolver = null;
                    // The cleaned text is assigned back to the setting's Condition before parsing,
                    // so the setting object keeps the cleaned form after this call.
                    reportSectionSetting.Condition = Helper.RemoveSpecialCharacter(reportSectionSetting.Condition);
                    // Malformed XML makes LoadXml throw, which jumps to the catch block. In that
                    // case no email column is changed.
                    xmlDoc.LoadXml(reportSectionSetting.Condition);
                    XmlNodeList xmlNodeList = xmlDoc.SelectNodes("EmailAnswerTitles/EmailAnswerTitle");

                    if (xmlNodeList != null && xmlNodeList.Count > 0)
                    {
                        // The index runs from 1 to match the case labels, and index - 1 is used to
                        // address the node list.
                        for (int index = 1; index <= xmlNodeList.Count; index++)
                        {
                            // A node with no Title attribute, or an empty one, is skipped without
                            // shifting later nodes down. Its slot stays empty and node N still
                            // goes to slot N.
                            if (xmlNodeList[index-1].Attributes["Title"] != null && !string.IsNullOrEmpty(xmlNodeList[index-1].Attributes["Title"].Value))
                            {
                                switch (index)
                                {
                                    case 1:
                                        {
                                            this.textBox244.Value = xmlNodeList[0].Attributes["Title"].Value;
                                            this.textBox244.Visible = true;
                                            this.textBox225.Visible = true;
                                            break;
                                        }
                                    case 2:
                                        {
                                            this.textBox245.Value = xmlNodeList[1].Attributes["Title"].Value;
                                            this.textBox245.Visible = true;
                                            this.textBox224.Visible = true;
                                            break;
                                        }
                                    case 3:
                                        {
                                            this.textBox249.Value = xmlNodeList[2].Attributes["Title"].Value;
                                            this.textBox249.Visible = true;
                                            this.textBox247.Visible = true;
                                            break;
                                        }
                                    case 4:
                                        {
                                            this.textBox246.Value = xmlNodeList[3].Attributes["Title"].Value;
                                            this.textBox246.Visible = true;
                                            this.textBox223.Visible = true;
                                            break;
                                        }
                                    case 5:
                                        {
                                            this.textBox214.Value = xmlNodeList[4].Attributes["Title"].Value;
                                            this.textBox214.Visible = true;
                                            this.textBox248.Visible = true;
                                            break;
                                        }
                                    // Nodes beyond the fifth have no slot and are ignored.
                                    default:
                                        break;
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Slots filled before the exception keep their new titles and visibility, and
                // later slots are left alone.
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Fills up to five channel title slots and then up to five status title slots from the two
        /// Helper lists. Each title is the value at the same position in the list's Values
        /// sequence, so which column a channel or status lands in follows that enumeration order.
        /// Both loops share one try block, so an exception while handling channels also skips the
        /// statuses.
        /// </summary>
        private void DynamicAddingEmployeeProductivityReportColumn()
        {
            try
            {
                var channels = Helper.GetChannelList();

                // An empty channel list leaves every channel pair at its designer visibility and
                // moves straight on to the statuses.
                if (channels.Any())
                {
                    // Position 1 maps to textBox282 and textBox259, position 2 to textBox283 and
                    // textBox256, and so on up to position 5. A sixth entry or any later one falls
                    // to the default case and is not shown.
                    for (int index = 1; index <= channels.Count; index++)
                    {
                        switch (index)
                        {
                            case 1:
                                {
                                    // Values from these lists are used as they are, with no check
                                    // for null or empty text, unlike the XML titles in the other
                                    // two builders.
                                    this.textBox282.Value = channels.Values.ElementAt(0);
                                    this.textBox282.Visible = true;
                                    this.textBox259.Visible = true;
                                    break;
                                }
                            case 2:
                                {
                                    this.textBox283.Value = channels.Values.ElementAt(1);
                                    this.textBox283.Visible = true;
                                    this.textBox256.Visible = true;
                                    break;
                                }
                            case 3:
                                {
                                    this.textBox284.Value = channels.Values.ElementAt(2);
                                    this.textBox284.Visible = true;
                                    this.textBox268.Visible = true;
                                    break;
                                }
                            case 4:
                                {
                                    this.textBox285.Value = channels.Values.ElementAt(3);
                                    this.textBox285.Visible = true;
                                    this.textBox269.Visible = true;
                                    break;
                                }
                            case 5:
                                {
                                    this.textBox286.Value = channels.Values.ElementAt(4);
                                    this.textBox286.Visible = true;
                                    this.textBox275.Visible = true;
                                    break;
                                }
                            default:
                                break;
                        }
                    }
                }

                // Statuses are only read once the channel loop has finished without throwing.
                var statuses = Helper.GetStatusList();

                if (statuses.Any())
                {
                    // The mapping works the same way as for channels. For example, with two
                    // statuses, textBox270 with textBox257 and textBox271 with textBox263 are
                    // filled and shown, while slots three to five stay as designed.
                    for (int index = 1; index <= statuses.Count; index++)
                    {
                        switch (index)
                        {
                            case 1:
                                {
                                    this.textBox270.Value = statuses.Values.ElementAt(0);
                                    this.textBox270.Visible = true;
                                    this.textBox257.Visible = true;
                                    break;
                                }
                            case 2:
                                {
                                    this.textBox271.Value = statuses.Values.ElementAt(1);
                                    this.textBox271.Visible = true;
                                    this.textBox263.Visible = true;
                                    break;
                                }
                            case 3:
                                {
                                    this.textBox272.Value = statuses.Values.ElementAt(2);
                                    this.textBox272.Visible = true;
                                    this.textBox262.Visible = true;
                                    break;
                                }
                            case 4:
                                {
                                    this.textBox273.Value = statuses.Values.ElementAt(3);
                                    this.textBox273.Visible = true;
                                    this.textBox261.Visible = true;
                                    break;
                                }
                            case 5:
                                {
                                    this.textBox274.Value = statuses.Values.ElementAt(4);
                                    this.textBox274.Visible = true;
                                    this.textBox264.Visible = true;
                                    break;
                                }
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and construction continues, so any channel or status pairs
                // not yet reached keep their designer state.
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Works like the email builder but reads ReportAnswer nodes under a ReportAnswers root and
        /// writes to textBox347 through textBox351 with their paired boxes. The same position-based
        /// rules apply: empty titles are skipped in place and only the first five nodes are used.
        /// </summary>
        private void DynamicAddingLetterReportColumn(ReportSectionSetting reportSectionSetting)
        {
            try
            {
                if (!string.IsNullOrEmpty(reportSectionSetting.Condition))
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.XmlResolver = null;
                    // As in the email builder, the cleaned Condition is stored back on the setting
                    // before it is parsed.
                    reportSectionSetting.Condition = Helper.RemoveSpecialCharacter(reportSectionSetting.Condition);
                    xmlDoc.LoadXml(reportSectionSetting.Condition);
                    XmlNodeList xmlNodeList = xmlDoc.SelectNodes("ReportAnswers/ReportAnswer");

                    // SelectNodes with a path that matches nothing gives an empty list, so this
                    // check simply skips the loop when the root or child names differ.
                    if (xmlNodeList != null && xmlNodeList.Count > 0)
                    {
                        for (int index = 1; index <= xmlNodeList.Count; index++)
                        {
                            if (xmlNodeList[index - 1].Attributes["Title"] != null && !string.IsNullOrEmpty(xmlNodeList[index - 1].Attributes["Title"].Value))
                            {
                                switch (index)
                                {
                                    case 1:
                                        {
                                            this.textBox347.Value = xmlNodeList[0].Attributes["Title"].Value;
                                            this.textBox347.Visible = true;
                                            this.textBox341.Visible = true;
                                            break;
                                        }
                                    case 2:
                                        {
                                            this.textBox348.Value = xmlNodeList[1].Attributes["Title"].Value;
                                            this.textBox348.Visible = true;
                                            this.textBox340.Visible = true;
                                            break;
                                        }
                                    case 3:
                                        {
                                            this.textBox349.Value = xmlNodeList[2].Attributes["Title"].Value;
                                            this.textBox349.Visible = true;
                                            this.textBox343.Visible = true;
                                            break;
                                        }
                                    case 4:
                                        {
                                            this.textBox350.Value = xmlNodeList[3].Attributes["Title"].Value;
                                            this.textBox350.Visible = true;
                                            this.textBox339.Visible = true;
                                            break;
                                        }
                                    case 5:
                                        {
                                            this.textBox351.Value = xmlNodeList[4].Attributes["Title"].Value;
                                            this.textBox351.Visible = true;
                                            this.textBox344.Visible = true;
                                            break;
                                        }
                                    default:
                                        break;
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // A parse or lookup failure here affects only the letter columns. The email
                // columns were already set by the earlier call.
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Replaces the picture box value with the customer logo path when Helper returns one. A
        /// null or empty path keeps whatever value the designer gave customerLogoPictureBox.
        /// </summary>
        private void InitCustomerLogo()
        {
            try
            {
                var logoCustomer = Helper.GetCustomerLogoPath();
                if (!string.IsNullOrEmpty(logoCustomer))
                {
                    this.customerLogoPictureBox.Value = logoCustomer;
                }
            }
            catch (Exception ex)
            {
                // An exception from the path lookup is only logged, so the report still builds,
                // showing the designer's logo value.
                logger.Error(ex);
            }
        }
    }
}
