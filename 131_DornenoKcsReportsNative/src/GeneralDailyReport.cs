/*
 * Builds a Telerik daily report for a date range from report settings, filling up to five dynamic
 * column headers in each of four areas: email answer titles, letter answer titles, contact
 * channels and free/busy statuses. The constructor stores a ReportDataBuilder holding the dates,
 * the settings and an optional location name, and loads the holiday list. It then runs the
 * designer's InitializeComponent, followed by label, visibility and logo setup, and finally the
 * dynamic column methods. Each dynamic method maps a 1-based position to a fixed pair of text
 * boxes: it writes the title into one box and shows both. Errors inside the try blocks go to
 * logger and do not stop construction.
 */
using System.Linq;
using System;
using System.Xml;

namespace Dorneno.Kcs.Reports.Native
{
    ///<summary>
    /// Summary description for GeneralDailyReport.
    ///</summary>
    public partial class GeneralDailyReport : Telerik.Reporting.Report
    {
        
        /// <summary>
        /// locationName is optional and stays null when omitted. The dates go only into the
        /// ReportDataBuilder, so whatever reads StartDate and EndDate reads them from there.
        /// </summary>
        public GeneralDailyReport(Dorneno.Kcs.Reports.DataSource.ReportSettings settings, DateTime startDate, DateTime endDate,string locationName=null)
        {
            this.reportDataBuilder = new Dorneno.Kcs.Reports.DataSource.ReportDataBuilder() { StartDate = startDate, EndDate = endDate };
            this.reportSettings = settings;
            // Runs before InitializeComponent, so the holiday list is loaded before any designer
            // setup or label code runs.
            Dorneno.Kcs.Reports.DataSource.Helper.SetHolidayList();
            this.location = locationName;
            //
            // Required for telerik Reporting designer support
            //
            InitializeComponent();

            // These steps must follow InitializeComponent, because they change text boxes and the
            // picture box that the designer code sets up.
            InitializeUILabels();
            InitializeUIVisibility();
            InitCustomerLogo();

            // The section settings are looked up by the keys "EMAILMETRIC" and "LETTERMETRIC". The
            // email method reads Condition before its try block, so a null section setting throws
            // out of the constructor instead of being logged.
            DynamicAddingEmailReportColumn(this.reportSettings.SectionSettings["EMAILMETRIC"]);
            DynamicAddingLetterReportColumn(this.reportSettings.SectionSettings["LETTERMETRIC"]);
            DynamicAddingEmployeeProductivityReportColumn();           
        }

        /// <summary>
        /// Reads answer titles from the section's Condition XML and shows up to five email header
        /// slots. An empty or null Condition leaves every slot as the designer set it.
        /// </summary>
        private void DynamicAddingEmailReportColumn(Dorneno.Kcs.Reports.DataSource.ReportSectionSetting reportSectionSetting)
        {
            if (!string.IsNullOrEmpty(reportSectionSetting.Condition))
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    // The cleaned text is written back to the setting's Condition before parsing,
                    // so later readers of this setting see the cleaned string.
                    reportSectionSetting.Condition = Dorneno.Kcs.Reports.DataSource.Helper.RemoveSpecialCharacter(reportSectionSetting.Condition);
                    doc.LoadXml(reportSectionSetting.Condition);
                    // The path is relative to the document, so the root element must be
                    // EmailAnswerTitles. A different root yields an empty list and nothing
                    // changes.
                    XmlNodeList nl = doc.SelectNodes("EmailAnswerTitles/EmailAnswerTitle");
                    if (nl != null && nl.Count > 0)
                    {
                        // The counter starts at 1 so it lines up with the switch cases. Nodes past
                        // the fifth fall into the default case and are ignored.
                        for (int i = 1; i <= nl.Count; i++)
                        {
                            // A node with a missing or empty Title is skipped without shifting
                            // later nodes. For example, with three nodes where the second has no
                            // Title, textBox244 and textBox249 get titles and textBox245 is left
                            // untouched.
                            if (nl[i - 1].Attributes["Title"] != null && !string.IsNullOrEmpty(nl[i - 1].Attributes["Title"].Value))
                            {
                                switch (i)
                                {
                                    case 1:
                                        this.textBox244.Value = nl[0].Attributes["Title"].Value;
                                        this.textBox244.Visible = true;
                                        // Each title box has a companion box that is shown along
                                        // with it; in this case it is textBox225.
                                        this.textBox225.Visible = true;
                                        break;
                                    case 2:
                                        this.textBox245.Value = nl[1].Attributes["Title"].Value;
                                        this.textBox245.Visible = true;
                                        this.textBox224.Visible = true;
                                        break;
                                    case 3:
                                        this.textBox249.Value = nl[2].Attributes["Title"].Value;
                                        this.textBox249.Visible = true;
                                        this.textBox247.Visible = true;
                                        break;
                                    case 4:
                                        this.textBox246.Value = nl[3].Attributes["Title"].Value;
                                        this.textBox246.Visible = true;
                                        this.textBox223.Visible = true;
                                        break;
                                    case 5:
                                        this.textBox214.Value = nl[4].Attributes["Title"].Value;
                                        this.textBox214.Visible = true;
                                        this.textBox248.Visible = true;
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                    }
                }
                catch(Exception ex)
                {
                    // An XmlException from LoadXml on malformed text lands here before any slot is
                    // touched. The report is still built with the designer defaults for these
                    // boxes.
                    logger.Error(ex);
                }
            }
        }

        /// <summary>
        /// Same slot-filling pattern as the email method, but it reads ReportAnswers/ReportAnswer
        /// and fills textBox347 to textBox351. Here the Condition check sits inside the try, so a
        /// null section setting is logged rather than thrown.
        /// </summary>
        private void DynamicAddingLetterReportColumn(Dorneno.Kcs.Reports.DataSource.ReportSectionSetting reportSectionSetting)
        {
            try
            {
                if (!string.IsNullOrEmpty(reportSectionSetting.Condition))
                {
                    XmlDocument doc = new XmlDocument();
                    reportSectionSetting.Condition = Dorneno.Kcs.Reports.DataSource.Helper.RemoveSpecialCharacter(reportSectionSetting.Condition);
                    doc.LoadXml(reportSectionSetting.Condition);
                    // The root element must be ReportAnswers for any node to match.
                    XmlNodeList nl = doc.SelectNodes("ReportAnswers/ReportAnswer");
                    if (nl != null && nl.Count > 0)
                    {
                        for (int i = 1; i <= nl.Count; i++)
                        {
                            // Positions stay fixed: an untitled third node leaves textBox349 and
                            // textBox343 unchanged while the fourth and fifth are still filled.
                            if (nl[i - 1].Attributes["Title"] != null && !string.IsNullOrEmpty(nl[i - 1].Attributes["Title"].Value))
                            {
                                switch (i)
                                {
                                    case 1:
                                        this.textBox347.Value = nl[0].Attributes["Title"].Value;
                                        this.textBox347.Visible = true;
                                        this.textBox341.Visible = true;
                                        break;
                                    case 2:
                                        this.textBox348.Value = nl[1].Attributes["Title"].Value;
                                        this.textBox348.Visible = true;
                                        this.textBox340.Visible = true;
                                        break;
                                    case 3:
                                        this.textBox349.Value = nl[2].Attributes["Title"].Value;
                                        this.textBox349.Visible = true;
                                        this.textBox343.Visible = true;
                                        break;
                                    case 4:
                                        this.textBox350.Value = nl[3].Attributes["Title"].Value;
                                        this.textBox350.Visible = true;
                                        this.textBox339.Visible = true;
                                        break;
                                    case 5:
                                        this.textBox351.Value = nl[4].Attributes["Title"].Value;
                                        this.textBox351.Visible = true;
                                        this.textBox344.Visible = true;
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                logger.Error(ex);
            }         

            
        }
      
        /// <summary>
        /// Fills up to five channel headers and up to five status headers from the Helper lists.
        /// Unlike the XML methods, it does not check each value for emptiness before showing a
        /// slot.
        /// </summary>
        private void DynamicAddingEmployeeProductivityReportColumn()
        {
            try
            {
                var dicContactType = Dorneno.Kcs.Reports.DataSource.Helper.GetChannelList();
                // An empty channel list skips this block. With three channels, only slots 1 to 3
                // (textBox250, textBox251, textBox254 and their companions) are shown.
                if (dicContactType.Any())
                {
                    for (int i = 1; i <= dicContactType.Count; i++)
                    {
                        switch (i)
                        {
                            case 1:                               
                                // Slot order follows the order in which the Values collection
                                // enumerates. ElementAt walks that collection again on each call.
                                this.textBox250.Value = dicContactType.Values.ElementAt(0);
                                this.textBox250.Visible = true;
                                this.textBox86.Visible = true;
                                break;
                            case 2:                                
                                this.textBox251.Value = dicContactType.Values.ElementAt(1);
                                this.textBox251.Visible = true;
                                this.textBox83.Visible = true;
                                break;
                            case 3:                                
                                this.textBox254.Value = dicContactType.Values.ElementAt(2);
                                this.textBox254.Visible = true;
                                this.textBox252.Visible = true;
                                break;
                            case 4:                                
                                this.textBox279.Value = dicContactType.Values.ElementAt(3);                                
                                this.textBox279.Visible = true;
                                this.textBox50.Visible = true;
                                break;
                            case 5:
                                // This line omits "this." but still refers to the same field.
                                textBox277.Value = dicContactType.Values.ElementAt(4);
                                this.textBox277.Visible = true;
                                this.textBox256.Visible = true;
                                break;
                            default:
                                break;
                        }
                    }
                }
                // The status lists share the single try with the channel lists, so an exception
                // while filling channels also skips this whole block.
                var dicFreeBusyStatus = Dorneno.Kcs.Reports.DataSource.Helper.GetStatusList();
                if (dicFreeBusyStatus.Any())
                {
                    // Entries past the fifth are ignored by the default case, the same as for
                    // channels.
                    for (int i = 1; i <= dicFreeBusyStatus.Count; i++)
                    {
                        switch (i)
                        {
                            case 1:                                
                                this.textBox270.Value = dicFreeBusyStatus.Values.ElementAt(0);
                                this.textBox270.Visible = true;
                                this.textBox257.Visible = true;
                                break;
                            case 2:                                
                                this.textBox271.Value = dicFreeBusyStatus.Values.ElementAt(1);
                                this.textBox271.Visible = true;
                                this.textBox263.Visible = true;
                                break;
                            case 3:                                
                                this.textBox272.Value = dicFreeBusyStatus.Values.ElementAt(2);
                                this.textBox272.Visible = true;
                                this.textBox262.Visible = true;
                                break;
                            case 4:
                                
                                this.textBox273.Value = dicFreeBusyStatus.Values.ElementAt(3);
                                this.textBox273.Visible = true;
                                this.textBox261.Visible = true;
                                break;
                            case 5:                                
                                this.textBox274.Value = dicFreeBusyStatus.Values.ElementAt(4);
                                this.textBox274.Visible = true;
                                this.textBox264.Visible = true;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                logger.Error(ex);
            }
            
        }

        /// <summary>
        /// Points the logo picture box at the customer logo path. A null or empty path leaves the
        /// picture box with its designer value.
        /// </summary>
        private void InitCustomerLogo()
        {
            try
            {
                string customerLogoPath = Dorneno.Kcs.Reports.DataSource.Helper.GetCustomerLogoPath();
                if (!string.IsNullOrEmpty(customerLogoPath))
                {
                    this.customerLogoPictureBox.Value = customerLogoPath;
                }
            }
            catch(Exception ex)
            {
                // An exception while getting the path is logged, and the report is built without
                // changing the logo.
                logger.Error(ex);
            }
        }
    }
}
