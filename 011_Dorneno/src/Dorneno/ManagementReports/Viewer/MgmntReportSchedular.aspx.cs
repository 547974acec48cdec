/*
 * Lets a user schedule e-mail delivery of a management report of three kinds, picked by the
 * RPTTYPE query value: type 0 with no selection, type 1 tied to a case type, type 2 tied to a
 * department. It also streams cached generated output back over HTTP. On every request Page_Init
 * reads the query string, fills the day, week and hour dropdowns, then finds or creates this
 * user's stored report item and restores its saved recurrence XML into the controls. InitEmailInfo
 * then takes the recurrence object from that item's layout, and Page_Load sets captions and a
 * first-load subject. When AddTask_Click runs it validates the form; GetXmlRecurrenceInfo copies
 * the controls into the shared m_EmailInfo and serializes it, and SaveRecurrence writes that XML,
 * the next generation date and an active flag to the report item. RenderGeneratedReport is a
 * separate handler that writes a cached byte array found by a query key.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Dorneno.TorraDex;
using System.Xml;
using static Dorneno.DornenoRpt.DornenoRptLayout;
using AjaxControlToolkit;
using System.Diagnostics;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex;
using Dorneno.SydaFen;
using Microsoft.Security.Application;
using System.Globalization;

namespace Dorneno.ManagementReports.Viewer
{
    /// <summary>
    /// The fields hold request-derived state rebuilt by Page_Init on each request, because a new
    /// page object serves every request and only the controls carry values across postbacks.
    /// </summary>
    public class MgmntReportSchedular : Dorneno.TorraDex.DornenoBasePage
    { 
        /// <summary>
        /// Recurrence settings object taken from the report item's layout. GetXmlRecurrenceInfo
        /// mutates it and SaveRecurrence asks it for the next generation date. It stays null when
        /// no report item was found or created.
        /// </summary>
        private EmailOverviewInfo m_EmailInfo;
        /// <summary>
        /// Stays -1 only when Page_Init returns early for a disabled e-mail service; ValidRequest
        /// accepts only 0 to 2.
        /// </summary>
        private int m_iReportType = -1;
        private string m_sSelectedCaseType = string.Empty;
        private string m_sSelectedDepartment = string.Empty;
        private string m_sSelectedCaseTypeName = string.Empty;
        private string m_sSelectedDepartmentName = string.Empty;
        private string m_sDefinedDateRange = string.Empty;
        /// <summary>
        /// Stored report item for this user and report selection. It is null when the request fails
        /// ValidRequest or the e-mail service is disabled, which makes SaveRecurrence return false.
        /// </summary>
        private IGaltaNia m_ReportItem;
        private IGaltaNia m_diCurrentItem;

        protected HtmlForm form1;
        protected DornenoScriptManager ScriptManager;
        protected HtmlGenericControl divHelpText;
        protected Label lblHelpText;
        protected Label LblRecipients;
        protected TextBox txtBoxRecipients;
        protected AutoCompleteExtender aceEmailTo;
        protected HtmlImage cmbDropdownTo;
        protected Label lblWarningMessageRecipients;
        protected Label lblSubject;
        protected TextBox txtBoxSubject;
        protected Label lblStandardText;
        protected TextBox txtBoxStandardText;
        protected Label LblRecurrence;
        protected Label lblEmailServiceWarning;
        protected HtmlGenericControl rdbFrequency;
        protected RadioButton RdbNone;
        protected RadioButton RdbDaily;
        protected RadioButton RdbWeekly;
        protected RadioButton RdbMonthly;
        protected RadioButton RdbQuarter;
        protected HtmlGenericControl divDaily;
        protected RadioButton RdbEvery;
        protected TextBox txtBoxDaily;
        protected Label lblDaily;
        protected RadioButton RdbEveryWeekDay;
        protected Label lblWarningMessageDay;
        protected HtmlGenericControl divWeekly;
        protected Label LblWeekly;
        protected TextBox txtBoxWeekly;
        protected Label LblWeekly2;
        protected DropDownList DropdownWeekly;
        protected HiddenField hfDropdownWeekly;
        protected HtmlGenericControl divMonthly;
        protected RadioButton RdbDay;
        protected TextBox txtBoxDay;
        protected Label LblSentenceMonthly;
        protected TextBox txtBoxMonth;
        protected Label LblSentence2Monthly;
        protected RadioButton RdbThe;
        protected DropDownList DropdownWeek;
        protected DropDownList DropdownDay;
        protected Label lblSentenceMonth;
        protected TextBox txtBoxMonth2;
        protected Label lblSentenceMonth2;
        protected Label lblWarningMessageMonth;
        protected HtmlGenericControl divQuarter;
        protected Label LblQuarter;
        protected TextBox txtBoxQuarter;
        protected Label LblQuarter2;
        protected Label LblQuarter3;
        protected DropDownList DropdownQuarter;
        protected DropDownList DropdownQuarter2;
        protected HtmlGenericControl div_timedropdown;
        protected Label LblSendTime;
        protected DropDownList DropdownSendTime;
        protected Button btnRecurrence;

        public event EventHandler ButtonClick;

        /// <summary>
        /// Set as a side effect of the first successful CurrentItem load.
        /// </summary>
        private IGaltaNiaContainer CurrentItemContainer { get; set; }

        private IGaltaNia CurrentItem
        {
            get
            {
                try
                {
                    if (m_diCurrentItem == null)
                    {
                        var sItemKey = Sanitizer.GetSafeHtmlFragment(this.Request.QueryString["I"]);
                        if (sItemKey.Length > 0)
                        {
                            m_diCurrentItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, DornenoApp);
                            // Reading the property again returns the now cached m_diCurrentItem,
                            // so this does not start a second load.
                            CurrentItemContainer = CurrentItem.Container;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex);
                }
                return m_diCurrentItem;
            }
        }

        /// <summary>
        /// Runs on every request, postbacks included, so dropdown items and saved settings are
        /// rebuilt each time. ASP.NET applies posted form values after Init, so on a postback what
        /// the user submitted overrides what SetSavedSettings restores here.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            Dorneno.TorraDex.Common.IncludeJSFile(Page, "Dorneno.TorraDex.EditForm.js");
            Dorneno.TorraDex.Common.AddCssStyleSheet(Page, "MngmntReport.css");

            // With the service disabled the recurrence controls are hidden and the button is
            // disabled. Returning here leaves m_iReportType at -1, the dropdowns empty, and
            // m_ReportItem and m_EmailInfo null.
            if (DornenoApp.Config.EmailServiceIsDisabled)
            {
                lblEmailServiceWarning.Text = DornenoApp.LoadString("OVERVIEWEMAILSERVICEDISABLEDWARNING");
                LblRecurrence.Visible = div_timedropdown.Visible = rdbFrequency.Visible = false;
                btnRecurrence.Enabled = false;
                return;
            }

            // TryParse writes 0 when RPTTYPE is missing or not an integer, so RPTTYPE=abc is
            // handled as report type 0. Values outside 0 to 2 later fail ValidRequest.
            int.TryParse(Request.QueryString["RPTTYPE"], out m_iReportType);
            if (m_iReportType == 1)
            {
                // Only the selection that matches the report type is read. The other pair stays
                // empty and is stored that way in TEXT1 or TEXT2, which the lookup in
                // InitDornenoReportItem filters on.
                m_sSelectedCaseType = Sanitizer.GetSafeHtmlFragment(Request.QueryString["CT"]);
                m_sSelectedCaseTypeName = Sanitizer.GetSafeHtmlFragment(Request.QueryString["CTNAME"]);
            }
            else if (m_iReportType == 2)
            {
                m_sSelectedDepartment = Sanitizer.GetSafeHtmlFragment(Request.QueryString["DPT"]);
                m_sSelectedDepartmentName = Sanitizer.GetSafeHtmlFragment(Request.QueryString["DPTNAME"]);
            }

            // Items are created with text only, so each value equals its text, "0:00" through
            // "23:00". SetSavedSettings matches a stored SendTime against exactly these strings.
            for (int i = 0; i < 24; i++)
            {
                DropdownSendTime.Items.Insert(i, new ListItem(i + ":00"));
            }

            // The dropdowns are filled before InitDornenoReportItem because SetSavedSettings
            // selects saved entries by SelectedValue, which needs the items present. The monthly
            // and quarterly day lists get the extra Weekend, day and weekday entries; the weekly
            // list gets only the seven days.
            insertWeekDays(DropdownDay, true);
            insertRecurrenceItems(DropdownQuarter);
            insertWeekDays(DropdownQuarter2, true);
            insertRecurrenceItems(DropdownWeek);
            insertWeekDays(DropdownWeekly, false);

            // InitEmailInfo reads the m_ReportItem that InitDornenoReportItem sets, so these two
            // calls must stay in this order.
            InitDornenoReportItem();
            InitEmailInfo();
        }

        /// <summary>
        /// Sets the captions on every request. AddTask_Click is subscribed to ButtonClick again
        /// each time because the page object is new per request.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            ButtonClick += AddTask_Click;

            Page.Title = DornenoApp.LoadString("RECURRENCETITLE");

            btnRecurrence.Text = DornenoApp.LoadString("BTNRECURRENCE");
            lblHelpText.Text = DornenoApp.LoadString("LBLRECURRENCEHELP");
            LblRecipients.Text = DornenoApp.LoadString("RECIPIENTS");
            lblStandardText.Text = DornenoApp.LoadString("STANDARDTEXT");
            RdbDaily.Text = DornenoApp.LoadString("RDBDAILY");
            RdbWeekly.Text = DornenoApp.LoadString("RDBWEEKLY");
            RdbMonthly.Text = DornenoApp.LoadString("RDBMONTHLY");
            RdbQuarter.Text = DornenoApp.LoadString("RDBQUARTER");
            RdbNone.Text = DornenoApp.LoadString("RDBNONE");
            RdbEvery.Text = DornenoApp.LoadString("EVERY");
            lblDaily.Text = DornenoApp.LoadString("DAYS");
            RdbEveryWeekDay.Text = DornenoApp.LoadString("EVERYWEEKDAY");
            LblWeekly.Text = DornenoApp.LoadString("RECUREVERY");
            LblWeekly2.Text = DornenoApp.LoadString("WEEK(S)");
            RdbDay.Text = DornenoApp.LoadString("DAY");
            LblSentenceMonthly.Text = DornenoApp.LoadString("OFEVERY");
            LblSentence2Monthly.Text = DornenoApp.LoadString("MONTH(S)");
            RdbThe.Text = DornenoApp.LoadString("THE");
            lblSentenceMonth.Text = DornenoApp.LoadString("OFEVERY");
            lblSentenceMonth2.Text = LblSentence2Monthly.Text = DornenoApp.LoadString("MONTH(S)");
            LblQuarter.Text = DornenoApp.LoadString("RECUREVERY");
            LblQuarter2.Text = DornenoApp.LoadString("QUARTER(S)");
            LblQuarter3.Text = DornenoApp.LoadString("ONTHE");
            LblSendTime.Text = DornenoApp.LoadString("SENDAT");
            LblRecurrence.Text = DornenoApp.LoadString("FREQUENCY");
            lblSubject.Text =  DornenoApp.LoadString("SENDHTMLMAIL_SUBJECT");
            
            // The default subject is set on the first load only, so a postback keeps the subject
            // the user typed.
            if (!IsPostBack && string.IsNullOrEmpty(txtBoxSubject.Text))
            {
                // When the e-mail service is disabled m_iReportType is -1, no branch matches and
                // the subject stays empty. For type 1 the case-type name is lower-cased after the
                // SPECIFICRPT text; for type 2 the department name is appended as given.
                if (m_iReportType == 0)
                {
                    txtBoxSubject.Text = DornenoApp.LoadString("OVERALLRPT");
                }
                else if (m_iReportType == 1)
                {
                    txtBoxSubject.Text = DornenoApp.LoadString("SPECIFICRPT") + " " + m_sSelectedCaseTypeName.ToLower();
                }
                else if (m_iReportType == 2)
                {
                    txtBoxSubject.Text = DornenoApp.LoadString("DEPARTMENTRPT") + " " + m_sSelectedDepartmentName;
                }
            }
                
            

            DornenoCommon.SetAutoCompleteProperties(CurrentItem, cmbDropdownTo, aceEmailTo, "GetEmailList");
        }

        #region Management Report Methods

        /// <summary>
        /// Accepts report types 0, 1 and 2. Type 1 also needs a case-type key exactly 32 characters
        /// long, while types 0 and 2 need nothing more, so a department report with an empty DPT
        /// still passes. Example: RPTTYPE=1 with a 10-character CT returns false, and no report
        /// item is loaded or created.
        /// </summary>
        private bool ValidRequest()
        {
            bool bRequestIsValid = false;

            if (m_iReportType >= 0 && m_iReportType < 3)
            {
                if (m_iReportType == 1)
                {
                    if (m_sSelectedCaseType.Length == 32)
                    {
                        bRequestIsValid = true;
                    }
                }
                else
                {
                    bRequestIsValid = true;
                }
            }

            return bRequestIsValid;
        }

        private void InitDornenoReportItem()
        {
            if (ValidRequest())
            {
                // ONLY USE 'FINDING' IF REPORT (DATE1, BOL3) NEEDS TO BE EXECUTED
                if (!DornenoApp.Item.ItemExists("RPTMANAGEMENTREPORTS"))
                {
                    // Creates the container on first use so the lookup below has something to
                    // query.
                    DornenoApp.Item.CreateItem("RAPPORTAGEMENU", "CONTAINER", "RPTMANAGEMENTREPORTS");
                }

                var idic = (Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey("RPTMANAGEMENTREPORTS", DornenoApp, "CONTAINER") as IGaltaNiaContainer);
                // These four filters match the fields written when a new item is created below. A
                // later visit with the same user and selection therefore finds the item created on
                // the first visit.
                idic.Filter.AddFilter("MARK", DornenoApp.User.UserName);
                idic.Filter.AddFilter("NUM1", m_iReportType.ToString());
                idic.Filter.AddFilter("TEXT1", m_sSelectedCaseType);
                idic.Filter.AddFilter("TEXT2", m_sSelectedDepartment);
                idic.SetItemFromParent("REPORT");
                idic.KeysOnly = true;

                // Only the first column of the first matching row is used as the item key; any
                // further matches are ignored.
                if (idic.ItemDataSet.Tables.Count > 0 && idic.ItemDataSet.Tables[0].Rows.Count > 0)
                {
                    var itemKey = DornenoGlobal.ConvertNullAndTrim(idic.ItemDataSet.Tables[0].Rows[0][0]);
                    m_ReportItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(itemKey, DornenoApp, "REPORT");
                    SetSavedSettings(m_ReportItem);
                }
                else
                {
                    // With no saved item, a new one is created with the lookup fields and
                    // committed at once, and None is preselected.
                    m_ReportItem = DornenoApp.Item.CreateItem("RPTMANAGEMENTREPORTS", "REPORT");
                    m_ReportItem.ItemDataRow["MARK"] = DornenoApp.User.UserName;
                    m_ReportItem.ItemDataRow["NUM1"] = m_iReportType;
                    m_ReportItem.ItemDataRow["TEXT1"] = m_sSelectedCaseType; // needed for finding later on
                    m_ReportItem.ItemDataRow["TEXT2"] = m_sSelectedDepartment; // needed for finding later on
                    // TEXT3 and TEXT4 keep the display names, which are not part of the lookup.
                    m_ReportItem.ItemDataRow["TEXT3"] = m_sSelectedCaseTypeName;
                    m_ReportItem.ItemDataRow["TEXT4"] = m_sSelectedDepartmentName;
                    m_ReportItem.Commit();

                    RdbNone.Checked = true;
                }
            }
        }

        /// <summary>
        /// The recurrence object comes from the report item's layout. It stays null when no report
        /// item exists, which makes GetXmlRecurrenceInfo return an empty string.
        /// </summary>
        private void InitEmailInfo()
        {
            if (m_ReportItem != null)
                m_EmailInfo = (m_ReportItem as IGaltaNiaRpt).RptObject.Layout.RecurInfo;
        }

        /// <summary>
        /// Restores the controls from the XML in the item's Memo, reading the settings as
        /// attributes of its root element as written by GetXmlRecurrenceInfo. The parameter hides
        /// the field of the same name. An empty Memo selects None. A Memo whose RecurType is empty
        /// selects no frequency at all and skips the send time.
        /// </summary>
        private void SetSavedSettings(IGaltaNia m_ReportItem)
        {
            if (!string.IsNullOrEmpty(m_ReportItem.Memo))
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.LoadXml(m_ReportItem.Memo);

                txtBoxRecipients.Text = xmldoc.DocumentElement.Attributes["Recipients"].Value;
                // The save path stores the standard text (DefaultText) as the EmailText attribute.
                txtBoxStandardText.Text = xmldoc.DocumentElement.Attributes["EmailText"].Value;
                String xmlRecurType = xmldoc.DocumentElement.Attributes["RecurType"].Value;

                if (!string.IsNullOrEmpty(xmlRecurType))
                {
                    //Choose recurrence
                    switch (xmlRecurType.ToUpper())
                    {
                        // The stored type is upper-cased before matching, so "daily" also lands
                        // here.
                        case "DAILY":
                            //Check if using every weekday or a daily frequency
                            if (DornenoGlobal.ConvertNullToBool(xmldoc.DocumentElement.Attributes["EveryWeekDay"].Value))
                            {
                                RdbEveryWeekDay.Checked = true;
                            }
                            else
                            {
                                RdbEvery.Checked = true;
                                // The day interval is restored only for the interval form; the
                                // every-weekday form leaves the textbox unchanged.
                                txtBoxDaily.Text = xmldoc.DocumentElement.Attributes["DayInterval"].Value;
                            }

                            RdbDaily.Checked = true;
                            // Only the saved frequency's panel is shown and the others are hidden
                            // through inline style, so the page opens on the saved option.
                            divDaily.Attributes.Add("style", "display:block;");
                            divWeekly.Style.Add("display", "none");
                            divMonthly.Style.Add("display", "none");
                            divQuarter.Style.Add("display", "none");
                            break;
                        case "WEEKLY":
                            RdbWeekly.Checked = true;
                            txtBoxWeekly.Text = xmldoc.DocumentElement.Attributes["WeekInterval"].Value;
                            // The saved number is assigned as SelectedValue. The dropdown values
                            // are numbers (for example Monday is (1)+1 = "2").
                            DropdownWeekly.SelectedValue = DornenoGlobal.ConvertNullToInt32(xmldoc.DocumentElement.Attributes["Days"].Value).ToString();
                            divWeekly.Style.Add("display", "block");
                            divDaily.Style.Add("display", "none");
                            divMonthly.Style.Add("display", "none");
                            divQuarter.Style.Add("display", "none");
                            break;
                        case "MONTHLY":
                            string xmlDayOrWeek = xmldoc.DocumentElement.Attributes["DayOrWeek"].Value;
                            // Any value other than "DAY", including an empty one, restores the
                            // "the <week> <day>" form. The save path writes an empty DayOrWeek for
                            // that form.
                            if (string.IsNullOrEmpty(xmlDayOrWeek) || !xmlDayOrWeek.ToUpper().Equals("DAY"))
                            {
                                // The stored week number is placed in the week dropdown and the
                                // day of week in the day dropdown, as GetXmlRecurrenceInfo reads them.
                                DropdownWeek.SelectedValue = DornenoGlobal.ConvertNullToInt32(xmldoc.DocumentElement.Attributes["WeekNumber"].Value).ToString();
                                DropdownDay.SelectedValue = DornenoGlobal.ConvertNullToInt32(xmldoc.DocumentElement.Attributes["DayOfWeek"].Value).ToString();
                                txtBoxMonth2.Text = xmldoc.DocumentElement.Attributes["MonthInterval"].Value;
                                RdbThe.Checked = true;
                            }
                            else
                            {
                                txtBoxMonth.Text = xmldoc.DocumentElement.Attributes["MonthInterval"].Value;
                                txtBoxDay.Text = xmldoc.DocumentElement.Attributes["DayNumber"].Value;
                                RdbDay.Checked = true;
                            }

                            RdbMonthly.Checked = true;
                            divMonthly.Style.Add("display", "block");
                            divWeekly.Style.Add("display", "none");
                            divDaily.Style.Add("display", "none");
                            divQuarter.Style.Add("display", "none");
                            break;
                        case "QUARTERLY":
                            // Quarterly reuses MonthInterval for the quarter count and the same
                            // WeekNumber and DayOfWeek attributes as the monthly "the" form,
                            // mirroring how GetXmlRecurrenceInfo writes them.
                            txtBoxQuarter.Text = xmldoc.DocumentElement.Attributes["MonthInterval"].Value;
                            DropdownQuarter2.SelectedValue = DornenoGlobal.ConvertNullToInt32(xmldoc.DocumentElement.Attributes["DayOfWeek"].Value).ToString();
                            DropdownQuarter.SelectedValue = DornenoGlobal.ConvertNullToInt32(xmldoc.DocumentElement.Attributes["WeekNumber"].Value).ToString();
                            divQuarter.Style.Add("display", "block");
                            RdbQuarter.Checked = true;
                            divQuarter.Style.Add("display", "block");
                            divMonthly.Style.Add("display", "none");
                            divWeekly.Style.Add("display", "none");
                            divDaily.Style.Add("display", "none");
                            break;

                        // An unknown RecurType falls back to None, the same as the explicit value.
                        case "NONE":
                        default:
                            RdbNone.Checked = true;
                            break;
                    }
                    //Choose time specified
                    string xmlSendTime = xmldoc.DocumentElement.Attributes["SendTime"].Value;
                    // ListItem equality compares text and value. A stored "7:00" selects that
                    // hour, while "07:00" matches nothing and leaves the selection unchanged.
                    if (DropdownSendTime.Items.Contains(new ListItem(xmlSendTime)))
                        DropdownSendTime.SelectedValue = xmlSendTime;
                }
            }
            else
            {
                RdbNone.Checked = true;
            }
        }

        /// <summary>
        /// Inserts Monday to Sunday at positions 0 to 6 with values DayOfWeek plus one, so Sunday
        /// is "1", Monday "2" and Saturday "7" even though Monday is listed first. With
        /// includeSpecials, Weekend ("10"), day ("8") and weekday ("9") follow at positions 7 to 9.
        /// The parameter hides the DropdownDay field, and whichever list is passed in is filled.
        /// </summary>
        public void insertWeekDays(DropDownList DropdownDay, bool includeSpecials)
        {
            DropdownDay.Items.Insert(0, new ListItem(DornenoApp.LoadString("MONDAY"), ((int)DayOfWeek.Monday + 1).ToString()));
            DropdownDay.Items.Insert(1, new ListItem(DornenoApp.LoadString("TUESDAY"), ((int)DayOfWeek.Tuesday + 1).ToString()));
            DropdownDay.Items.Insert(2, new ListItem(DornenoApp.LoadString("WEDNESDAY"), ((int)DayOfWeek.Wednesday + 1).ToString()));
            DropdownDay.Items.Insert(3, new ListItem(DornenoApp.LoadString("THURSDAY"), ((int)DayOfWeek.Thursday + 1).ToString()));
            DropdownDay.Items.Insert(4, new ListItem(DornenoApp.LoadString("FRIDAY"), ((int)DayOfWeek.Friday + 1).ToString()));
            DropdownDay.Items.Insert(5, new ListItem(DornenoApp.LoadString("SATURDAY"), ((int)DayOfWeek.Saturday + 1).ToString()));
            DropdownDay.Items.Insert(6, new ListItem(DornenoApp.LoadString("SUNDAY"), ((int)DayOfWeek.Sunday + 1).ToString()));
            if (includeSpecials)
            {
                DropdownDay.Items.Insert(7, new ListItem("Weekend", "10"));
                DropdownDay.Items.Insert(8, new ListItem(DornenoApp.LoadString("DAY"), "8"));
                DropdownDay.Items.Insert(9, new ListItem(DornenoApp.LoadString("WEEKDAY"), "9"));
            }
        }

        /// <summary>
        /// Reverses the values set by insertWeekDays. 1 to 7 give Sunday to Saturday, 8 gives day,
        /// 9 gives weekday and 10 gives the fixed Weekend text; anything else, such as 0 or 11,
        /// gives an empty string.
        /// </summary>
        public string ReturnDayFromNumber(int iDayNumber)
        {
            switch (iDayNumber)
            {
                case (int)DayOfWeek.Sunday + 1:
                    return DornenoApp.LoadString("SUNDAY");
                case (int)DayOfWeek.Monday + 1:
                    return DornenoApp.LoadString("MONDAY");
                case (int)DayOfWeek.Tuesday + 1:
                    return DornenoApp.LoadString("TUESDAY");
                case (int)DayOfWeek.Wednesday + 1:
                    return DornenoApp.LoadString("WEDNESDAY");
                case (int)DayOfWeek.Thursday + 1:
                    return DornenoApp.LoadString("THURSDAY");
                case (int)DayOfWeek.Friday + 1:
                    return DornenoApp.LoadString("FRIDAY");
                case (int)DayOfWeek.Saturday + 1:
                    return DornenoApp.LoadString("SATURDAY");
                case 8:
                    return DornenoApp.LoadString("DAY");
                case 9:
                    return DornenoApp.LoadString("WEEKDAY");
                case 10:
                    return "Weekend";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Maps the values from insertRecurrenceItems back to text: 1 to 4 are first to fourth, 5
        /// is last, and anything else is empty.
        /// </summary>
        public string ReturnWeekFromNumber(int iWeekNumber)
        {
            switch (iWeekNumber)
            {
                case 1:
                    return DornenoApp.LoadString("FIRST");
                case 2:
                    return DornenoApp.LoadString("SECOND");
                case 3:
                    return DornenoApp.LoadString("THIRD");
                case 4:
                    return DornenoApp.LoadString("FOURTH");
                case 5:
                    return DornenoApp.LoadString("LAST");
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Saves the schedule only after validation. Recipients must be non-empty, and daily or
        /// monthly also need one of their two sub-options. Weekly, quarterly and None save without
        /// further checks. If no frequency is checked, nothing is saved and no warning is shown.
        /// </summary>
        public void AddTask_Click(object sender, EventArgs e)
        {
            //01-08-2014 Get values from control
            GetRecipients();
            GetStandardText();
            GetSendTime();

            bool saveToPopup = false;

            // This fills m_EmailInfo from the controls before validation.
            GetXmlRecurrenceInfo();


            // The test is against the empty string only, so text made of spaces counts as
            // recipients.
            if (txtBoxRecipients.Text == "")
            {
                {
                    lblWarningMessageRecipients.Visible = true;
                    lblWarningMessageRecipients.Text = DornenoApp.LoadString("ADDRECEIVERERROR");
                }
            }
            else
            {
                if (RdbDaily.Checked)
                {
                    if (RdbEvery.Checked || RdbEveryWeekDay.Checked)
                    {
                        saveToPopup = SaveRecurrence();
                    }
                    else
                    {
                        lblWarningMessageDay.Visible = true;
                        lblWarningMessageDay.Text = DornenoApp.LoadString("NORADIOBTNSELECTED");
                    }
                }
                else if (RdbMonthly.Checked)
                {
                    if (RdbThe.Checked || RdbDay.Checked)
                    {
                        saveToPopup = SaveRecurrence();
                    }
                    else
                    {
                        lblWarningMessageMonth.Visible = true;
                        lblWarningMessageMonth.Text = DornenoApp.LoadString("NORADIOBTNSELECTED");
                    }
                }
                else if (RdbQuarter.Checked || RdbWeekly.Checked || RdbNone.Checked)
                {
                    saveToPopup = SaveRecurrence();
                }
            }

            if (saveToPopup)
            {
                // Only a successful save closes the popup. After a warning or a false return the
                // page renders again with the user's input.
                CommonShared.RegisterClosePopupStartupScript(this);
            }
        }

        /// <summary>
        /// Needs a valid request and a loaded report item; otherwise it returns false and writes
        /// nothing. The XML is rebuilt first because that also refreshes m_EmailInfo, from which
        /// DATE1 is computed relative to now. BOL3 is "0" for None and "1" for any recurring
        /// choice. The memo and the data row are committed in two separate calls.
        /// </summary>
        private bool SaveRecurrence()
        {
            var result = false;
            //01-08-2014 Save values to item
            if (ValidRequest() && m_ReportItem != null)
            {
                m_ReportItem.Memo = GetXmlRecurrenceInfo();
                m_ReportItem.CommitMemo();
                m_ReportItem.ItemDataRow["DATE1"] = m_EmailInfo.NextGenerationDate(DateTime.Now);
                m_ReportItem.ItemDataRow["BOL3"] = RdbNone.Checked ? "0" : "1";
                m_ReportItem.Commit();

                result = true;
            }
            return result;
        }

        /// <summary>
        /// Fills week-position choices with values 1 to 5, where 5 is the LAST entry;
        /// ReturnWeekFromNumber maps the same numbers back.
        /// </summary>
        public void insertRecurrenceItems(DropDownList DropdownWeek)
        {
            DropdownWeek.Items.Insert(0, new ListItem(DornenoApp.LoadString("FIRST"), 1.ToString()));
            DropdownWeek.Items.Insert(1, new ListItem(DornenoApp.LoadString("SECOND"), 2.ToString()));
            DropdownWeek.Items.Insert(2, new ListItem(DornenoApp.LoadString("THIRD"), 3.ToString()));
            DropdownWeek.Items.Insert(3, new ListItem(DornenoApp.LoadString("FOURTH"), 4.ToString()));
            DropdownWeek.Items.Insert(4, new ListItem(DornenoApp.LoadString("LAST"), 5.ToString()));
        }

        /// <summary>
        /// Starts at DateTime.MinValue, which falls in January, and adds one month per step, giving
        /// January to December as text-only items. A pattern with more than three M letters yields
        /// the full month name in the current culture.
        /// </summary>
        public void insertMonths(DropDownList DropdownMonth)
        {
            DateTime date = DateTime.MinValue;
            for (int i = 0; i < 12; i++)
            {
                DropdownMonth.Items.Insert(i, date.ToString("MMMMMMMMM", CultureInfo.CurrentCulture));
                date = date.AddMonths(1);
            }
        }

        public string GetStandardText()
        {
           return txtBoxStandardText.Text;
        }

        public string GetRecipients()
        {
           return txtBoxRecipients.Text;
        }

        /// <summary>
        /// Returns hour text such as "14:00", which GetXmlRecurrenceInfo stores as SendTime.
        /// </summary>
        public string GetSendTime()
        {
            return DropdownSendTime.SelectedValue;
        }

        /// <summary>
        /// Copies the controls into m_EmailInfo and serializes it under a ManagementReport root.
        /// Fields the chosen option does not set keep their earlier values; for example, choosing
        /// every weekday leaves the loaded DayInterval untouched. Returns an empty string when
        /// m_EmailInfo is null.
        /// </summary>
        public string GetXmlRecurrenceInfo()
        {
            if (m_EmailInfo == null)
                return string.Empty;
            m_EmailInfo.Recipients = GetRecipients();
            m_EmailInfo.SendTime = GetSendTime(); //01-08-2014 changed input
            m_EmailInfo.DefaultText = GetStandardText(); //01-08-2014 changed input
            
            if (RdbDaily.Checked)
            {
                // The selected daily option sets its own fields, and choosing a day interval
                // clears EveryWeekDay.
                m_EmailInfo.RecurType = "DAILY";
                if (RdbEvery.Checked)
                {
                    m_EmailInfo.DayInterval = DornenoGlobal.ConvertNullToInt32(txtBoxDaily.Text);
                    m_EmailInfo.EveryWeekDay = false;
                }
                else if (RdbEveryWeekDay.Checked)
                {
                    m_EmailInfo.EveryWeekDay = true;
                }

            }
            else if (RdbWeekly.Checked)
            {
                m_EmailInfo.RecurType = "WEEKLY";
                m_EmailInfo.WeekInterval = DornenoGlobal.ConvertNullToInt32(txtBoxWeekly.Text);
                // Days holds the dropdown's value string, for example "2" for Monday, which
                // SetSavedSettings converts back and selects.
                m_EmailInfo.Days = DropdownWeekly.SelectedValue;
            }
            else if (RdbMonthly.Checked)
            {
                m_EmailInfo.RecurType = "MONTHLY";
                // The "DAY" form writes "DAY" to DayOrWeek and the other form clears it, so any
                // value other than "DAY" is read back as the "the" form.
                if (RdbDay.Checked)
                {

                    m_EmailInfo.DayOrWeek = "DAY";
                    m_EmailInfo.MonthInterval = DornenoGlobal.ConvertNullToInt32(txtBoxMonth.Text);
                    m_EmailInfo.DayNumber = DornenoGlobal.ConvertNullToInt32(txtBoxDay.Text);
                }
                else if (RdbThe.Checked)
                {

                    m_EmailInfo.DayOrWeek = string.Empty;
                    m_EmailInfo.MonthInterval = DornenoGlobal.ConvertNullToInt32(txtBoxMonth2.Text);
                    // DayofWeek may also be 8, 9 or 10, from the special entries in the extended
                    // day list.
                    m_EmailInfo.DayofWeek = DornenoGlobal.ConvertNullToInt32(DropdownDay.SelectedValue);
                    m_EmailInfo.WeekNumber = DornenoGlobal.ConvertNullToInt32(DropdownWeek.SelectedValue);
                }

            }
            else if (RdbQuarter.Checked)
            {
                m_EmailInfo.RecurType = "QUARTERLY";
                // The count typed in the quarter box is stored in MonthInterval, and
                // SetSavedSettings reads it back into the same box.
                m_EmailInfo.MonthInterval = DornenoGlobal.ConvertNullToInt32(txtBoxQuarter.Text);
                m_EmailInfo.DayofWeek = DornenoGlobal.ConvertNullToInt32(DropdownQuarter2.SelectedValue);
                m_EmailInfo.WeekNumber = DornenoGlobal.ConvertNullToInt32(DropdownQuarter.SelectedValue);
            }
            else if (RdbNone.Checked)
            {
                // None stores only the type; SaveRecurrence then sets BOL3 to "0".
                m_EmailInfo.RecurType = "NONE";
            }

            // ToXML writes into outerNode before it becomes the document element, and
            // SetSavedSettings later reads the settings as attributes of this root.
            var doc = new XmlDocument();
            XmlNode outerNode = doc.CreateElement("ManagementReport");
            m_EmailInfo.ToXML(doc, outerNode);
            doc.AppendChild(outerNode);

            return doc.OuterXml;
        }
        #endregion //Dorneno Management Report Methods

    }

    /// <summary>
    /// HTTP handler that returns bytes already placed in the application's expiring cache, labelled
    /// as an RFC 822 e-mail message. A missing key, a cache miss or an empty array produces an
    /// empty response with only the content type set.
    /// </summary>
    public class RenderGeneratedReport : IHttpHandler
    {
        /// <summary>
        /// Initialised per handler instance; because IsReusable is false, ASP.NET creates a new
        /// instance for each request.
        /// </summary>
        private Dorneno.DornenoApp.App m_App = CommonShared.DornenoApp;

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "message/rfc822";

            // With buffering off, bytes go to the client as they are written instead of being held
            // until the request ends.
            context.Response.Buffer = false;

            // determine the cache key to get the data from
            var dataKey = Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["key"]);

            if (!string.IsNullOrEmpty(dataKey))
            {
                var targetData = m_App.Cache.ExpiringCache.Get(dataKey) as byte[]; 
                if (targetData != null && targetData.Length != 0)
                {
                    context.Response.OutputStream.Write(targetData, 0, targetData.Length);
                    context.Response.Flush();
                    // Ends the request once the data has been flushed.
                    context.Response.End();

                    targetData = null;
                }
            }
        }

        public bool IsReusable
        {
            get { return false; }
        }
    }
}
