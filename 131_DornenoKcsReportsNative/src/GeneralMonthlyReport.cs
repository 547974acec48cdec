/*
 * Builds a Telerik monthly report whose column headers are filled in at run time before rendering.
 * The constructor stores the date range, settings and location, creates the designer items, and
 * then runs a fixed sequence of set-up methods. Two of them read XML from the EMAILMETRIC and
 * LETTERMETRIC section settings, and a third reads channel and status lists from Helper. Each
 * fills up to five header text boxes by position and makes each filled header and its paired item
 * visible. Every set-up method catches and logs its own exceptions, so a bad setting leaves some
 * columns hidden but the report is still built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;
using Dorneno.Kcs.Reports.DataSource;
using log4net;
using System.Xml;
using Dorneno.Kcs.Reports.Entities;
using Dorneno.Kcs.Core.Global;
namespace Dorneno.Kcs.Reports.Native
{
    public partial class GeneralMonthlyReport : Telerik.Reporting.Report
    {
        /// <summary>
        /// The logger is named after the declaring type. Inside this static initializer,
        /// GetCurrentMethod returns the static constructor, whose DeclaringType is
        /// GeneralMonthlyReport.
        /// </summary>
        private static readonly ILog logger =
            LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// locationName defaults to null and is only stored here. The start and end dates go only
        /// into the ReportDataBuilder that is created below.
        /// </summary>
        public GeneralMonthlyReport(ReportSettings settings, DateTime startDate, DateTime endDate, string locationName = null)
        {
            this.reportDataBuilder = new ReportDataBuilder
            {
                StartDate = startDate,
                EndDate = endDate
            };
            this.reportSettings = settings;
            // This runs before InitializeComponent, so the holiday list Helper keeps is set up
            // before any report item exists.
            Helper.SetHolidayList();
            this.location = locationName;
            // The calls after this one set properties on designer-created text boxes and the
            // picture box, so they must run after InitializeComponent has created those items.
            InitializeComponent();
            InitializeUILabels();
            InitializeUIVisibility();
            InitCustomerLogo();
            // The SectionSettings lookups run here in the constructor, outside each method's try
            // block, so a failed lookup is not caught or logged by these methods.
            DynamicAddingEmailReportColumn(this.reportSettings.SectionSettings["EMAILMETRIC"]); // dynamic adding email report columns
            DynamicAddingLetterReportColumn(this.reportSettings.SectionSettings["LETTERMETRIC"]); // dynamic adding letter report column
            DynamicAddingEmployeeProductivityReportColumn(); //dynamic adding channels and status headers in employee productivity table            
        }

        #region "private methods"
        /// <summary>
        /// For Adding Email Report Metric Titles dynamically
        /// using reportSettingList
        /// </summary>
        private void DynamicAddingEmailReportColumn(ReportSectionSetting reportSectionSetting)
        {
            try
            {
                // If Condition is null or empty, nothing is parsed and all five email header pairs
                // keep their designer visibility.
                if ( !string.IsNullOrEmpty(reportSectionSetting.Condition))
                {
                    XmlDocument doc = new XmlDocument();
                    // The cleaned text is written back into the shared ReportSectionSetting, so
                    // later readers of this setting see the cleaned Condition rather than the raw
                    // one.
                    reportSectionSetting.Condition = Helper.RemoveSpecialCharacter(reportSectionSetting.Condition);
                    doc.LoadXml(reportSectionSetting.Condition);
                    // The relative path is evaluated from the document node, so it matches
                    // EmailAnswerTitle elements only when the root element is EmailAnswerTitles.
                    XmlNodeList emailMetricNodes = doc.SelectNodes("EmailAnswerTitles/EmailAnswerTitle");
                    if (emailMetricNodes != null && emailMetricNodes.Count > 0)
                    {

                        // The loop counter is 1-based so it can match the switch cases, and node
                        // i-1 is read. Nodes past the fifth match no case and are ignored. Slots
                        // are positional. For example, if node 2 has no Title, slot 2 (textBox245
                        // and textBox224) stays hidden, and node 3 still fills slot 3.
                        for (int i = 1; i <= emailMetricNodes.Count; i++)
                        {
                            if (emailMetricNodes[i-1].Attributes["Title"] != null  && !string.IsNullOrEmpty( emailMetricNodes[i - 1].Attributes["Title"].Value)) 
                            {
                                // Each case writes the title into a header box and shows both that
                                // box and its fixed partner, so the two always become visible
                                // together.
                                switch (i)
                                {
                                    case 1:
                                        this.textBox244.Value = emailMetricNodes[0].Attributes["Title"].Value;
                                        this.textBox244.Visible = true;
                                        this.textBox225.Visible = true;
                                        break;
                                    case 2:
                                        this.textBox245.Value = emailMetricNodes[1].Attributes["Title"].Value;
                                        this.textBox245.Visible = true;
                                        this.textBox224.Visible = true;
                                        break;
                                    case 3:
                                        this.textBox249.Value = emailMetricNodes[2].Attributes["Title"].Value;
                                        this.textBox249.Visible = true;
                                        this.textBox247.Visible = true;
                                        break;
                                    case 4:
                                        this.textBox246.Value = emailMetricNodes[3].Attributes["Title"].Value;
                                        this.textBox246.Visible = true;
                                        this.textBox223.Visible = true;
                                        break;
                                    case 5:
                                        this.textBox214.Value = emailMetricNodes[4].Attributes["Title"].Value;
                                        this.textBox214.Visible = true;
                                        this.textBox248.Visible = true;
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // LoadXml throws on malformed XML, and that error ends up here. Slots filled
                // before the failure stay visible, and construction continues.
                logger.Error(ex);
            }
        }




        #region employee productivity column dynamic
        /// <summary>
        /// For Adding Employee productivity Channels and Status metric Titles dynamically
        /// using options
        /// </summary>
        private void DynamicAddingEmployeeProductivityReportColumn() {
            // dynamically add channels
            try
            {
                // get list of channels from configuration Contact channel    
                Dictionary<ContactTypeOption, string> channelList = Helper.GetChannelList();
                // If channelList is null, Any throws ArgumentNullException. That exception is
                // caught below, and the status headers are then skipped as well.
                if (channelList.Any())
                {
                    // A channel's position in the dictionary's Values enumeration decides its
                    // column. For example, with three channels, textBox282 to textBox284 and their
                    // partners are shown, while slots 4 and 5 stay hidden. Channels past the fifth
                    // are ignored.
                    for (int i = 1; i <= channelList.Count; i++)
                    {
                        switch (i)
                        {
                            case 1:
                                // ElementAt walks Values from the start on each call. With at most
                                // five slots, the walk covers no more than five entries.
                                this.textBox282.Value = channelList.Values.ElementAt(0); // get first channel name
                                this.textBox282.Visible = true;
                                this.textBox259.Visible = true;
                                break;
                            case 2:
                                this.textBox283.Value = channelList.Values.ElementAt(1); // get second channel name
                                this.textBox283.Visible = true;
                                this.textBox256.Visible = true;
                                break;
                            case 3:
                                this.textBox284.Value = channelList.Values.ElementAt(2); // get third channel name
                                this.textBox284.Visible = true;
                                this.textBox268.Visible = true;
                                break;
                            case 4:
                                this.textBox285.Value = channelList.Values.ElementAt(3); // get fourth channel name
                                this.textBox285.Visible = true;
                                this.textBox269.Visible = true;
                                break;
                            case 5:
                                this.textBox286.Value = channelList.Values.ElementAt(4); // get fifth channel name
                                this.textBox286.Visible = true;
                                this.textBox275.Visible = true;
                                break;
                        }
                    }
                }
                // dynamically add status
                Dictionary<FreeBusyStatus, string> statusList = Helper.GetStatusList();
                // Unlike the XML-based methods, channel and status names are not checked for being
                // empty, so an empty name still fills its header and shows its partner.
                if (statusList.Any())
                {
                    // Status names fill textBox270 to textBox274 in the order of the Values
                    // enumeration, with the same 1-based mapping and five-slot limit as the
                    // channels.
                    for (int i = 1; i <= statusList.Count; i++)
                    {
                        switch (i)
                        {
                            case 1:
                                this.textBox270.Value = statusList.Values.ElementAt(0); // get first status name
                                this.textBox270.Visible = true;
                                this.textBox257.Visible = true;
                                break;
                            case 2:
                                this.textBox271.Value = statusList.Values.ElementAt(1); // get second status name
                                this.textBox271.Visible = true;
                                this.textBox263.Visible = true;
                                break;
                            case 3:
                                this.textBox272.Value = statusList.Values.ElementAt(2); // get third status name
                                this.textBox272.Visible = true;
                                this.textBox262.Visible = true;
                                break;
                            case 4:
                                this.textBox273.Value = statusList.Values.ElementAt(3); // get fourth status name
                                this.textBox273.Visible = true;
                                this.textBox261.Visible = true;
                                break;
                            case 5:
                                this.textBox274.Value = statusList.Values.ElementAt(4); // get fivth status name
                                this.textBox274.Visible = true;
                                this.textBox264.Visible = true;
                                break;
                        }
                    }
                }
            }
            catch (Exception ex) {
                // Channels and statuses share one try block, so an exception while filling
                // channels also leaves every status header unset.
                logger.Error(ex);
            }
        }
        #endregion
        /// <summary>
        /// For Adding Letter Report Metric Titles dynamically
        /// using reportSettingList
        /// </summary>
        private void DynamicAddingLetterReportColumn(ReportSectionSetting reportSectionSetting)
        {
            try
            {
                // Same flow as the email metrics, but it reads the LETTERMETRIC XML and fills the
                // letter header boxes textBox347 to textBox351.
                if (!string.IsNullOrEmpty(reportSectionSetting.Condition))
                {
                    XmlDocument doc = new XmlDocument();
                    // As with the email setting, the cleaned text replaces Condition on the passed
                    // setting object.
                    reportSectionSetting.Condition = Helper.RemoveSpecialCharacter(reportSectionSetting.Condition);
                    doc.LoadXml(reportSectionSetting.Condition);
                    // The root element must be ReportAnswers for any ReportAnswer child to match.
                    // An empty match leaves every letter pair hidden.
                    XmlNodeList letterMetricNodes = doc.SelectNodes("ReportAnswers/ReportAnswer");
                    if (letterMetricNodes != null && letterMetricNodes.Count > 0)
                    {

                        for (int i = 1; i <= letterMetricNodes.Count; i++)
                        {
                            // A missing or empty Title skips only that position. Later answers
                            // keep their own positional slots.
                            if (letterMetricNodes[i - 1].Attributes["Title"] != null && !string.IsNullOrEmpty(letterMetricNodes[i - 1].Attributes["Title"].Value))
                            {
                                switch (i)
                                {
                                    case 1:
                                        this.textBox347.Value = letterMetricNodes[0].Attributes["Title"].Value;
                                        this.textBox347.Visible = true;
                                        this.textBox341.Visible = true;
                                        break;
                                    case 2:
                                        this.textBox348.Value = letterMetricNodes[1].Attributes["Title"].Value;
                                        this.textBox348.Visible = true;
                                        this.textBox340.Visible = true;
                                        break;
                                    case 3:
                                        this.textBox349.Value = letterMetricNodes[2].Attributes["Title"].Value;
                                        this.textBox349.Visible = true;
                                        this.textBox343.Visible = true;
                                        break;
                                    case 4:
                                        this.textBox350.Value = letterMetricNodes[3].Attributes["Title"].Value;
                                        this.textBox350.Visible = true;
                                        this.textBox339.Visible = true;
                                        break;
                                    case 5:
                                        this.textBox351.Value = letterMetricNodes[4].Attributes["Title"].Value;
                                        this.textBox351.Visible = true;
                                        this.textBox344.Visible = true;
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Parse errors and other failures are logged, and any letter slots already filled
                // stay visible.
                logger.Error(ex);
            }
        }
        /// <summary>
        /// Sets the customer logo image from Helper. If the returned path is null or empty, the
        /// picture box keeps its designer value, and an exception from Helper is logged rather than
        /// stopping construction.
        /// </summary>
        private void InitCustomerLogo()
        {
            try
            {
                string customerLogo = Helper.GetCustomerLogoPath();
                if (!string.IsNullOrEmpty(customerLogo))
                {
                    this.customerLogoPictureBox.Value = customerLogo;
                }
            }
            catch(Exception ex)
            {
                logger.Error(ex);
            }

        }
        #endregion
    }
}
